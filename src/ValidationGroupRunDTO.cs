/*
 * Records one run of a whole validation group, adding the group's id and name to the result and
 * times kept by ValidationRunBase.
 */
using System.Linq.Expressions;

namespace Welnevel.Ted.Common.Models
{
    public class ValidationGroupRunDTO: ValidationRunBase
    {

        private int _validationGroupId;
        private string _validationGroupName;

        public int ValidationGroupId
        {
            get { return _validationGroupId; }
            set
            {
                _validationGroupId = value;
                RaisePropertyChanged(() => ValidationGroupId);
            }
        }

        public string ValidationGroupName
        {
            get { return _validationGroupName; }
            set
            {
                _validationGroupName = value;
                RaisePropertyChanged(() => ValidationGroupName);
            }
        }

    }
}
