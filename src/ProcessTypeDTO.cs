/*
 * A named, described process type that can point to a parent type, which lets types form a
 * hierarchy. Each setter stores the value and raises a change notification.
 */
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class ProcessTypeDTO : LightDeletableModel
    {
        /// <summary>
        /// Nullable, so a type may have no parent. Nothing here prevents a type from naming itself
        /// or forming a cycle.
        /// </summary>
        private int? _parentProcessTypeId;
        private string _name;
        private string _description;

        public int? ParentProcessTypeId
        {
            get { return _parentProcessTypeId; }
            set
            {
                _parentProcessTypeId = value;
                RaisePropertyChanged(() => ParentProcessTypeId);
            }
        }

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
    }
}
