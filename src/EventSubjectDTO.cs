/*
 * Describes an event subject by a name and a description, and derives from LightDeletableModel.
 * Each setter stores the value and raises a property-change notification on every assignment.
 */
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class EventSubjectDTO : LightDeletableModel
    {
        #region :: Fields
        private string _name;
        private string _description;
        #endregion

        #region :: Props
        /// <summary>
        /// The name is stored as given, with no validation, trimming or uniqueness check.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                RaisePropertyChanged(() => Description);
            }
        }
        #endregion
    }
}
