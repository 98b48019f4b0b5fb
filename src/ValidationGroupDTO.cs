/*
 * Describes a validation group: a name plus an observable list of the validations in it. The group
 * can be deleted only when it is otherwise deletable and the list is empty. Changes to the list
 * re-raise CanDelete so bound controls update. A blank name fails both ValidateProperty and
 * GetCanUpdate.
 */
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using Welnevel.Ted.Common.Models.Base;
using Welnevel.Ted.Common.Models;

namespace Welnevel.Ted.Common.Models
{
    public class ValidationGroupDTO : LightDeletableModel
    {
        public ValidationGroupDTO() {
            // Assigning through the setter hooks CollectionChanged on the new list from the start.
            Validations = new ObservableCollection<ValidationDTO>();
        }

        private string _name;
        private ObservableCollection<ValidationDTO> _validations;


        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        /// <summary>
        /// Compares with a literal name and never calls the base rule.
        /// </summary>
        public override string ValidateProperty(string propertyName, object propertyValue = null)
        {
            if(propertyName == "Name")
            {
                if (string.IsNullOrWhiteSpace(propertyValue == null ? Name : propertyValue.ToString()))
                {
                    return ValidationMessages.RequiredName;
                }


            }
            return null;
        }

        public ObservableCollection<ValidationDTO> Validations
        {
            get
            {
                return _validations;
            }
            set
            {
                // True only when a non-null list replaces a different list or null. Reassigning
                // the same instance therefore adds no second handler, and assigning null adds
                // none.
                var change = (_validations == null && value != null || _validations != null && value != null && _validations != value);
                _validations = value;
                RaisePropertyChanged(() => Validations);
                if (change)
                {
                     // Raises only CanDelete, which carries DirtyIgnore, so adding or removing a
                     // validation does not mark the group dirty.
                     _validations.CollectionChanged += (sender, args) =>
                        {
                            RaisePropertyChanged(() => CanDelete);
                        };
                }
                
            }
        }

        public override bool GetCanDelete()
        {
            // Example: a saved, valid group with Id 3 and two validations gives false; once both
            // are removed, it gives true.
            return base.GetCanDelete() && Validations.Count == 0;
        }

        public override bool GetCanUpdate()
        {
            // Because GetCanAdd and GetCanDelete call this method, a blank name also blocks adding
            // and deleting.
            return base.GetCanUpdate() && !string.IsNullOrWhiteSpace(Name);
        }
    }
}
