/*
 * Adds the identifier of the changeset being validated to the shared validation run fields from
 * ValidationRunBase, raising a change notification whenever ChangesetId is set.
 */
using DevExpress.Mvvm;
using System.Linq.Expressions;
using Ted.Model;

namespace Welnevel.Ted.Common.Models
{
    public class ChangesetValidationDTO : ValidationRunBase
    {
        #region Private Properties
        private int _changesetId;
        #endregion

        #region Public Properties

        public int ChangesetId
        {
            get { return _changesetId; }

            set
            {
                _changesetId = value;
                RaisePropertyChanged(() => ChangesetId);
            }
        }
        #endregion
    }
}
