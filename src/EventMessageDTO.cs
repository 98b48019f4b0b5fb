/*
 * Holds one event message: its state, priority, subject, sender and receiver process ids, sending
 * user, start and finish times, an abort flag and a collection of named parameters. SubjectAsEnum
 * and ParameterChangesetId are read-only views computed on every read from SubjectName and
 * Parameters. Each plain setter stores its value and then calls RaisePropertyChanged for that
 * property.
 */
using System;
using System.Linq;
using Welnevel.Ted.Common.Enums;
using Welnevel.Ted.Common.Models.Base;
using System.Collections.ObjectModel;
using Welnevel.ProcessRegistry.Model.Enums;
using Welnevel.EventSystem.Model.Enums;

namespace Welnevel.Ted.Common.Models
{
    public class EventMessageDTO : RecordableModel
    {
        private EventMessageStateEnum _state;
        private EventMessagePriorityEnum _priority;
        private int _eventSubjectId;
        private int? _senderProcessId;
        private int? _receiverProcessId;
        private DateTime? _started;
        private DateTime? _finished;
        private bool _isAbortRequested;
        private string _subjectName;
        private int _senderUserId;
        private ObservableCollection<EventParameterDTO> _parameters;

        public EventMessageStateEnum State
        {
            get { return _state; }
            set
            {
                _state = value;
                RaisePropertyChanged(() => State);
            }
        }

        public EventMessagePriorityEnum Priority
        {
            get { return _priority; }
            set
            {
                _priority = value;
                RaisePropertyChanged(() => Priority);
            }
        }

        public int EventSubjectId
        {
            get { return _eventSubjectId; }
            set
            {
                _eventSubjectId = value;
                RaisePropertyChanged(() => EventSubjectId);
            }
        }

        public string SubjectName
        {
            get { return _subjectName; }
            set
            {
                _subjectName = value;
                RaisePropertyChanged(() => SubjectName);
            }
        }

        /// <summary>
        /// Not notified when SubjectName changes, so bound readers see a new value only when they
        /// read it again.
        /// </summary>
        public TedEventSubjectEnum SubjectAsEnum
        {
            get
            {
                // Null, empty or whitespace subjects map to Undefined instead of making Enum.Parse
                // throw.
                if (string.IsNullOrWhiteSpace(SubjectName)) return TedEventSubjectEnum.Undefined;
                // Enum.Parse is case-sensitive here and throws ArgumentException for a name that
                // is not a member; a numeric string such as "3" still parses, even to an undefined
                // value.
                return (TedEventSubjectEnum) Enum.Parse(typeof (TedEventSubjectEnum), SubjectName);
            }
        }

        public int? SenderProcessId
        {
            get { return _senderProcessId; }
            set
            {
                _senderProcessId = value;
                RaisePropertyChanged(() => SenderProcessId);
            }
        }

        public int SenderUserId
        {
            get { return _senderUserId; }
            set
            {
                _senderUserId = value;
                RaisePropertyChanged(() => SenderUserId);
            }
        }

        public int? ReceiverProcessId
        {
            get { return _receiverProcessId; }
            set
            {
                _receiverProcessId = value;
                RaisePropertyChanged(() => ReceiverProcessId);
            }
        }

        public DateTime? Started
        {
            get { return _started; }
            set
            {
                _started = value;
                RaisePropertyChanged(() => Started);
            }
        }

        public DateTime? Finished
        {
            get { return _finished; }
            set
            {
                _finished = value;
                RaisePropertyChanged(() => Finished);
            }
        }

        public bool IsAbortRequested
        {
            get { return _isAbortRequested; }
            set
            {
                _isAbortRequested = value;
                RaisePropertyChanged(() => IsAbortRequested);
            }
        }

        public string ParameterChangesetId
        {
            get
            {
                // Matches the exact, case-sensitive text of the ChangesetId member name and takes
                // the first match; a parameter whose Name is null makes Equals throw.
                var param = Parameters.FirstOrDefault(x => x.Name.Equals(TedEventParamEnum.ChangesetId.ToString()));
                // Null when no parameter matches, otherwise the matching parameter's Value.
                return param == null ? null : param.Value;
            }
        }

        /// <summary>
        /// Never null on read: the getter creates an empty collection on first use, or again after
        /// null is assigned.
        /// </summary>
        public ObservableCollection<EventParameterDTO> Parameters
        {
            get { return _parameters ?? (_parameters = new ObservableCollection<EventParameterDTO>()); }
            set
            {
                _parameters = value;
                RaisePropertyChanged(() => Parameters);
                // Raised here because the changeset id is derived from the collection; adding or
                // removing items in an existing collection raises neither notification.
                RaisePropertyChanged(() => ParameterChangesetId);
            }
        }
    }
}
