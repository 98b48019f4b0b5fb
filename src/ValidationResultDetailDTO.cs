/*
 * Holds one X/Y point of a validation finding. Any point in any result makes
 * ValidationRunDTO.CanBeVisibleInMap true.
 */
using System.Linq.Expressions;
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class ValidationResultDetailDTO : ModelBase
    {
        private double _x;
        private double _y;


        public double X
        {
            get
            {
                return _x;
            }
            set
            {
                _x = value;
                RaisePropertyChanged(() => X);
            }
        }

        public double Y
        {
            get { return _y; }
            set
            {
                _y = value;
                RaisePropertyChanged(() => Y);
            }
        }
    }
}
