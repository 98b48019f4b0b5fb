/*
 * Holds a subscription that ties an event subject id to its settings: a title, an enabled flag and
 * a break-on-first-error flag. It also holds four optional subject ids named for start, finish,
 * success and fail. It derives from RecordableModel, and every setter stores the value and then
 * raises a property-change notification with no equality check. EventTaskDTO records point back to
 * a subscription through their EventSubscriptionId.
 */
using Welnevel.Ted.Common.Models;

namespace Welnevel.Ted.Common.Models
{
    public class EventSubscriptionDTO : Base.RecordableModel
    {
        #region :: Fields
        private string _title;
        private bool _isEnabled;
        private int _eventSubjectId;
        private int? _onStartSubjectId;
        private int? _onFinishSubjectId;
        private int? _onSuccessSubjectId;
        private int? _onFailSubjectId;
        private bool _breakOnFirstError;
        #endregion

        #region :: Props
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                RaisePropertyChanged(() => Title);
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

        /// <summary>
        /// The flag is only stored here, and no logic in this class acts on it.
        /// </summary>
        public bool BreakOnFirstError
        {
            get { return _breakOnFirstError; }
            set
            {
                _breakOnFirstError = value;
                RaisePropertyChanged(() => BreakOnFirstError);
            }
        }


        /// <summary>
        /// Not nullable, so a subscription whose subject was never set reads subject id 0.
        /// </summary>
        public int EventSubjectId
        {
            get { return _eventSubjectId; }
            set
            {
                _eventSubjectId = value;
                RaisePropertyChanged(() => EventSubjectId);
            }
        }

        /// <summary>
        /// All four On*SubjectId values are nullable and independent: none is required, and nothing
        /// here stops them from repeating each other or EventSubjectId.
        /// </summary>
        public int? OnStartSubjectId
        {
            get { return _onStartSubjectId; }
            set
            {
                _onStartSubjectId = value;
                RaisePropertyChanged(() => OnStartSubjectId);
            }
        }

        public int? OnFinishSubjectId
        {
            get { return _onFinishSubjectId; }
            set
            {
                _onFinishSubjectId = value;
                RaisePropertyChanged(() => OnFinishSubjectId);
            }
        }

        public int? OnSuccessSubjectId
        {
            get { return _onSuccessSubjectId; }
            set
            {
                _onSuccessSubjectId = value;
                RaisePropertyChanged(() => OnSuccessSubjectId);
            }
        }

        public int? OnFailSubjectId
        {
            get { return _onFailSubjectId; }
            set
            {
                _onFailSubjectId = value;
                RaisePropertyChanged(() => OnFailSubjectId);
            }
        }
        #endregion
    }
}
