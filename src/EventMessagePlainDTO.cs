/*
 * Holds an event message as a flat record for serialization: state, priority, subject, sender and
 * receiver identifiers, start and finish times, and an abort flag. Each setter stores the value
 * and then calls RaisePropertyChanged from the RecordableModel base. There is no equality check,
 * so every assignment notifies observers, even one that repeats the current value. SubjectAsEnum
 * is the one computed member: it is derived from SubjectName on each read rather than stored.
 */
using Welnevel.Ted.Common.Enums;
using System;
using Welnevel.EventSystem.Model.Enums;
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    /// <summary>
    /// Трансферный представитель для сериализации сообщения о событии.
    /// </summary>
    public class EventMessagePlainDTO : RecordableModel
    {
        #region :: Fields
        private EventMessageStateEnum _state;
        private EventMessagePriorityEnum _priority;
        private int _eventSubjectId;
        /// <summary>
        /// Nullable, so a message can exist with no sending process recorded.
        /// </summary>
        private int? _senderProcessId;
        private int? _receiverProcessId;
        /// <summary>
        /// Both timestamps are nullable and set independently, so a message can carry a start time
        /// without a finish time.
        /// </summary>
        private DateTime? _started;
        private DateTime? _finished;
        /// <summary>
        /// Only a flag: setting it raises a notification, and this class takes no other action when
        /// it turns true.
        /// </summary>
        private bool _isAbortRequested;
        /// <summary>
        /// Kept alongside _eventSubjectId, and nothing in this class keeps the name and the id in
        /// step.
        /// </summary>
        private string _subjectName;
        /// <summary>
        /// Unlike the sender process id this is not nullable, so an unset value reads as 0.
        /// </summary>
        private int _senderUserId;
        #endregion

        #region :: Props
        /// <summary>
        /// Текущее состояние сообщения.
        /// </summary>
        public EventMessageStateEnum State
        {
            get { return _state; }
            set
            {
                _state = value;
                RaisePropertyChanged(() => State);
            }
        }

        /// <summary>
        /// Приоритет сообщения.
        /// </summary>
        public EventMessagePriorityEnum Priority
        {
            get { return _priority; }
            set
            {
                _priority = value;
                RaisePropertyChanged(() => Priority);
            }
        }


        /// <summary>
        /// Идентификатор субъекта, определяющего назначение сообщения.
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
        /// Имя субъекта сообщения.
        /// </summary>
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
        /// Has no setter and raises no notification of its own, so code watching SubjectName must
        /// read it again after that name changes.
        /// </summary>
        public TedEventSubjectEnum SubjectAsEnum
        {
            get
            {
                // A null, empty or whitespace name maps to Undefined instead of being passed to
                // the parse.
                if (string.IsNullOrWhiteSpace(SubjectName))
                    return TedEventSubjectEnum.Undefined;
                // Enum.Parse here is case-sensitive and accepts a member name or a numeric string,
                // so "Undefined" yields TedEventSubjectEnum.Undefined; a name that matches no
                // member throws ArgumentException to the caller.
                return (TedEventSubjectEnum)Enum.Parse(typeof(TedEventSubjectEnum), SubjectName);
            }
        }

        /// <summary>
        /// Идентификатор процесса, отправившего сообщение.
        /// </summary>
        public int? SenderProcessId
        {
            get { return _senderProcessId; }
            set
            {
                _senderProcessId = value;
                RaisePropertyChanged(() => SenderProcessId);
            }
        }

        /// <summary>
        /// Идентификатор пользователя, осуществившего отправку сообщения.
        /// </summary>
        public int SenderUserId
        {
            get { return _senderUserId; }
            set
            {
                _senderUserId = value;
                RaisePropertyChanged(() => SenderUserId);
            }
        }


        /// <summary>
        /// Идентификатор предназначенного процесса-получателя. Если получателя нет (null), сообщение будет обработано любым подходящим по субъекту процессом.
        /// </summary>
        public int? ReceiverProcessId
        {
            get { return _receiverProcessId; }
            set
            {
                _receiverProcessId = value;
                RaisePropertyChanged(() => ReceiverProcessId);
            }
        }

        /// <summary>
        /// Временная отметка начала обработки.
        /// </summary>
        public DateTime? Started
        {
            get { return _started; }
            set
            {
                _started = value;
                RaisePropertyChanged(() => Started);
            }
        }

        /// <summary>
        /// Временная отметка завершения обработки.
        /// </summary>
        public DateTime? Finished
        {
            get { return _finished; }
            set
            {
                _finished = value;
                RaisePropertyChanged(() => Finished);
            }
        }

        /// <summary>
        /// Признак запроса на остановку обработки.
        /// </summary>
        public bool IsAbortRequested
        {
            get { return _isAbortRequested; }
            set
            {
                _isAbortRequested = value;
                RaisePropertyChanged(() => IsAbortRequested);
            }
        }
        #endregion
    }
}
