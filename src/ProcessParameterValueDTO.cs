/*
 * Holds the value that one process registration gives to one process parameter. The pair is
 * identified by ProcessParameterId and ProcessRegistrationId, and the value is held as text or as
 * a blob. Each setter only stores the value and raises a change notification.
 */
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class ProcessParameterValueDTO : RecordableModel
    {
        private string _value;
        private byte[] _blobValue;
        /// <summary>
        /// Set independently of BlobValue. Nothing here keeps the flag and the bytes consistent.
        /// </summary>
        private bool _hasBlobValue;
        private int _processParameterId;
        private int _processRegistrationId;

        /// <summary>
        /// Text value or text representation of other value types.
        /// </summary>
        public string Value
        {
            get { return _value; }
            set
            {
                _value = value;
                RaisePropertyChanged(() => Value);
            }
        }

        public byte[] BlobValue
        {
            get { return _blobValue; }
            set
            {
                _blobValue = value;
                RaisePropertyChanged(() => BlobValue);
            }
        }

        public bool HasBlobValue
        {
            get { return _hasBlobValue; }
            set
            {
                _hasBlobValue = value;
                RaisePropertyChanged(() => HasBlobValue);
            }
        }

        public int ProcessParameterId
        {
            get { return _processParameterId; }
            set
            {
                _processParameterId = value;
                RaisePropertyChanged(() => ProcessParameterId);
            }
        }

        /// <summary>
        /// Combined with ProcessParameterId, this id names which registration the value applies to.
        /// Nothing here stops two objects from using the same pair.
        /// </summary>
        public int ProcessRegistrationId
        {
            get { return _processRegistrationId; }
            set
            {
                _processRegistrationId = value;
                RaisePropertyChanged(() => ProcessRegistrationId);
            }
        }
    }
}
