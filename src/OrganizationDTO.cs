/*
 * Models an organization as a node in a tree: a name, an optional parent id, its own users and its
 * child organizations. UserCount adds up users across the whole subtree. Validation requires a
 * non-blank name. The delete and update permissions inherited from LightDeletableModel are further
 * narrowed by the user list and by the name.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class OrganizationDTO : LightDeletableModel
    {
        private string _name;
        private int? _parentId;
        private ObservableCollection<AppUserDTO> _users;
        private ObservableCollection<OrganizationDTO> _childs;

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public int? ParentId
        {
            get { return _parentId; }
            set
            {
                _parentId = value;
                RaisePropertyChanged(() => ParentId);
            }
        }

        public ObservableCollection<OrganizationDTO> Childs
        {
            // The getter never returns null: a missing or null-assigned collection is replaced by
            // a new empty one on read, and that replacement raises no notification. Users below
            // works the same way.
            get { return _childs ?? (_childs = new ObservableCollection<OrganizationDTO>()); }
            set
            {
                _childs = value;
                RaisePropertyChanged(() => Childs);
            }
        }

        public ObservableCollection<AppUserDTO> Users
        {
            get { return _users ?? (_users = new ObservableCollection<AppUserDTO>()); }
            set
            {
                _users = value;
                RaisePropertyChanged(() => Users);
            }
        }

        public int UserCount
        {
            get
            {
                // Counts this node's users, then adds each child's UserCount, which recurses down
                // the tree. For example, 3 own users plus children holding 2 and 0 gives 5.
                var result = Users.Count;
                if (Childs.Count > 0)
                    result += Childs.Sum(org => org.UserCount);
                return result;
            }
        }


        public override string ValidateProperty(string propertyName, object propertyValue = null)
        {
            if (propertyName == "Name")
            {
                // When no candidate value is passed, the stored Name is checked instead. Either
                // way, a null, empty or whitespace-only name fails.
                if (string.IsNullOrWhiteSpace(propertyValue == null ? Name : propertyValue.ToString()))
                    return ValidationMessages.RequiredName;
            }

            return null;
        }

        public override bool GetCanDelete()
        {
            // Deletion also needs this organization to have no users attached directly. Users of
            // child organizations are not checked here.
            return base.GetCanDelete()
                && Users.Count == 0;
        }

        public override bool GetCanUpdate()
        {
            return base.GetCanUpdate()
                && !string.IsNullOrWhiteSpace(Name);
        }
    }
}
