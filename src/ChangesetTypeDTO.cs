/*
 * Holds a changeset type record for binding: a name, a default flag, a changeset count and an edit
 * area size limit. Each setter stores the value and raises a change notification even when the
 * value is unchanged.
 */
using DevExpress.Mvvm;
using System.Linq.Expressions;
using Ted.Model;
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class ChangesetTypeDTO : LightDeletableModel
    {
        #region Private Properties
        private string _name;
        private bool _isDefault;
        private int _changesetsCount;
        private int _editAreaSizeLimit;
        #endregion

        #region Public Properties
        public string Name
        {
            get { return _name; }

            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public bool IsDefault
        {
            get { return _isDefault; }

            set
            {
                _isDefault = value;
                RaisePropertyChanged(() => IsDefault);
            }
        }

        /// <summary>
        /// Stored as given; nothing here counts changesets or updates this value when they are
        /// added or removed.
        /// </summary>
        public int ChangesetsCount
        {
            get { return _changesetsCount; }

            set
            {
                _changesetsCount = value;
                RaisePropertyChanged(() => ChangesetsCount);
            }
        }

        #region Sde Replication

        /// <summary>
        /// Plain integer with no range check in this class, so zero and negative values are
        /// accepted as they are.
        /// </summary>
        public int EditAreaSizeLimit
        {
            get { return _editAreaSizeLimit; }

            set
            {
                _editAreaSizeLimit = value;
                RaisePropertyChanged(() => EditAreaSizeLimit);
            }
        }

        #endregion

        #endregion
    }
}
