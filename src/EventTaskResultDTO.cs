/*
 * Holds the outcome of one event-system task (message, task, result, run time and result values)
 * as a bindable model whose setters store the value and then raise a property-changed
 * notification.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Welnevel.EventSystem.Model.Enums;
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class EventTaskResultDTO : RecordableModel
    {
        private int _messageId;
        /// <summary>
        /// Message Id
        /// </summary>
        public int MessageId
        {
            get { return _messageId; }
            // Notification fires on every assignment, even when the value is unchanged; the lambda
            // names the property in code, so renaming it keeps the notification in step.
            set { _messageId = value; RaisePropertyChanged(() => MessageId); }
        }

        private int _taskId;
        /// <summary>
        /// Task Id
        /// </summary>
        public int TaskId
        {
            get { return _taskId; }
            set { _taskId = value; RaisePropertyChanged(() => TaskId); }
        }

        private EventSystemTaskResult _result;
        /// <summary>
        /// Result
        /// </summary>
        public EventSystemTaskResult Result
        {
            get { return _result; }
            set { _result = value; RaisePropertyChanged(() => Result); }
        }

        private long _elapsedMilliseconds;
        /// <summary>
        /// Elapsed Milliseconds
        /// </summary>
        public long ElapsedMilliseconds
        {
            get { return _elapsedMilliseconds; }
            set { _elapsedMilliseconds = value; RaisePropertyChanged(() => ElapsedMilliseconds); }
        }

        private IList<EventTaskResultValueDTO> _taskResultValues;
        /// <summary>
        /// List of TaskResultValues
        /// </summary>
        public IList<EventTaskResultValueDTO> TaskResultValues
        {
            get { return _taskResultValues; }
            // Only replacing the whole list raises a notification; adding or removing items in the
            // current list does not, and the list stays null until assigned.
            set { _taskResultValues = value; RaisePropertyChanged(() => TaskResultValues); }
        }
    }
}
