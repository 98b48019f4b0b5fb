/*
 * Holds only the name of a tool as a bindable property; GdbToolboxDTO groups instances of it in
 * its Tools collection.
 */
namespace Welnevel.Ted.Common.Models
{
    using Welnevel.Ted.Common.Models.Base;

    public class GdbToolDTO : ModelBase
    {
        #region Private prop

        private string _name;

        #endregion

        #region Public prop

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        #endregion
    }
}
