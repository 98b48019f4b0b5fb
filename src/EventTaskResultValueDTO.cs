/*
 * Carries one named result value of a task. The value is kept as text, and there is also a flag
 * and an optional binary payload with its MIME type. Each setter stores the new value and then
 * raises a notification for that property, with no check for equality.
 */
using DevExpress.Mvvm;
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class EventTaskResultValueDTO : RecordableModel
    {
        private int _taskResultId;
        private string _name;
        private string _value;
        /// <summary>
        /// This flag is stored on its own. Setting Blob does not change it, and nothing in this
        /// class keeps the two in step.
        /// </summary>
        private bool _hasBlobValue;
        private EventTaskResultValueBlobDTO _blob;
        private string _valueMimeType;

        public int TaskResultId
        {
            get { return _taskResultId; }
            set { _taskResultId = value; RaisePropertyChanged(() => TaskResultId); }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; RaisePropertyChanged(() => Name); }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; RaisePropertyChanged(() => Value); }
        }

        public bool HasBlobValue
        {
            get { return _hasBlobValue; }
            set { _hasBlobValue = value; RaisePropertyChanged(() => HasBlobValue); }
        }

        /// <summary>
        /// Virtual, so a subclass may override how the payload is read or assigned.
        /// </summary>
        public virtual EventTaskResultValueBlobDTO Blob
        {
            get { return _blob; }
            set { _blob = value; RaisePropertyChanged(() => Blob); }
        }

        public string ValueMimeType
        {
            get { return _valueMimeType; }
            set { _valueMimeType = value; RaisePropertyChanged(() => ValueMimeType); }
        }
    }
}
