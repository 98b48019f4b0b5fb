/*
 * Records a process type registered on a named machine, together with a flag that disables the
 * registration. Other lifecycle state comes from LightDeletableModel.
 */
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class ProcessRegistrationDTO : LightDeletableModel
    {
        private string _machine;
        /// <summary>
        /// Stored as "disabled" rather than "enabled", so a new registration, with its default
        /// false, starts out enabled.
        /// </summary>
        private bool _isDisabled;
        private int _processTypeId;
        public string Machine
        {
            get { return _machine; }
            set
            {
                _machine = value;
                RaisePropertyChanged(() => Machine);
            }
        }

        public bool IsDisabled
        {
            get { return _isDisabled; }
            set
            {
                _isDisabled = value;
                RaisePropertyChanged(() => IsDisabled);
            }
        }

        public int ProcessTypeId
        {
            get { return _processTypeId; }
            set
            {
                _processTypeId = value;
                RaisePropertyChanged(() => ProcessTypeId);
            }
        }
    }
}
