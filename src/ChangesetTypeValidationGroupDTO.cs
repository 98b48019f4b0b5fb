/*
 * Ties one validation group to one changeset type and places it among other entries of the same
 * type. Each entry links to a previous entry and to a collection of next entries, so entries can
 * be linked into a branching sequence. Each foreign key is kept alongside its object reference as
 * a separate field, and setting one never updates the other. Every setter raises a change
 * notification after storing its value.
 */
using DevExpress.Mvvm;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class ChangesetTypeValidationGroupDTO : LightDeletableModel
    {
        #region Private Properties
        private bool _isEnabled;
        private bool _isPrimary;
        private int? _previousValidationGroupId;
        private int _changesetTypeId;
        private int _validationGroupId;
        /// <summary>
        /// Not initialized here, so NextValidationGroups is null until a collection is assigned;
        /// callers adding to it must create one first.
        /// </summary>
        private ObservableCollection<ChangesetTypeValidationGroupDTO> _nextValidationGroups;
        private ValidationGroupDTO _validationGroup;
        private ChangesetTypeValidationGroupDTO _previousValidationGroup;
        #endregion

        #region Public Properties

        public int ChangesetTypeId
        {
            get { return _changesetTypeId; }

            set
            {
                _changesetTypeId = value;
                RaisePropertyChanged(() => ChangesetTypeId);
            }
        }

        public int ValidationGroupId
        {
            get { return _validationGroupId; }

            set
            {
                _validationGroupId = value;
                RaisePropertyChanged(() => ValidationGroupId);
            }
        }

        public ValidationGroupDTO ValidationGroup
        {
            get { return _validationGroup; }

            set
            {
                _validationGroup = value;
                RaisePropertyChanged(() => ValidationGroup);
            }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }

            set
            {
                _isEnabled = value;
                RaisePropertyChanged(() => IsEnabled);
            }
        }

        public bool IsPrimary
        {
            get { return _isPrimary; }

            set
            {
                _isPrimary = value;
                RaisePropertyChanged(() => IsPrimary);
            }
        }

        /// <summary>
        /// Nullable, so an entry can have no previous group. It is stored independently of
        /// PreviousValidationGroup.
        /// </summary>
        public int? PreviousValidationGroupId
        {
            get { return _previousValidationGroupId; }

            set
            {
                _previousValidationGroupId = value;
                RaisePropertyChanged(() => PreviousValidationGroupId);
            }
        }

        public ChangesetTypeValidationGroupDTO PreviousValidationGroup
        {
            get { return _previousValidationGroup; }

            set
            {
                _previousValidationGroup = value;
                RaisePropertyChanged(() => PreviousValidationGroup);
            }
        }

        /// <summary>
        /// Replacing the collection raises a notification, but adding to or removing from the
        /// existing one is reported only by the collection's own change events.
        /// </summary>
        public ObservableCollection<ChangesetTypeValidationGroupDTO> NextValidationGroups
        {
            get { return _nextValidationGroups; }

            set
            {
                _nextValidationGroups = value;
                RaisePropertyChanged(() => NextValidationGroups);
            }
        }

        #endregion
    }
}
