/*
 * A log entry tied to a process id and a machine, with a level and text content. ContentLast500
 * offers a shortened tail of that content.
 */
using Welnevel.ProcessRegistry.Model.Enums;
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class ProcessLogDTO : RecordableModel
    {
        private ProcessLogLevelEnum _level;
        private string _content;
        private int _processId;
        private string _machine;

        public ProcessLogLevelEnum Level
        {
            get { return _level; }
            set
            {
                _level = value;
                RaisePropertyChanged(() => Level);
            }
        }

        public string Content
        {
            get { return _content; }
            set
            {
                _content = value;
                RaisePropertyChanged(() => Content);
            }
        }

        public int ProcessId
        {
            get { return _processId; }
            set
            {
                _processId = value;
                RaisePropertyChanged(() => ProcessId);
            }
        }

        public string Machine
        {
            get { return _machine; }
            set
            {
                _machine = value;
                RaisePropertyChanged(() => Machine);
            }
        }

        public string ContentLast500
        {
            // Content longer than 500 characters is cut to its final 500, with "..." in front. For
            // example, 1,200 characters yield "..." plus characters 700 to 1,199, 503 in all. A
            // null Content throws here.
            get { return Content.Length > 500 ? "..." + Content.Substring(Content.Length - 500) : Content; }
        }
    }
}
