/*
 * Defines one parameter of a process type: its name, title and hint, an input type, a validation
 * pattern, and a value held either as text or as a blob with a MIME type. Values stored per
 * registration live in ProcessParameterValueDTO, which refers back to a parameter through
 * ProcessParameterId. Every property is a plain store-and-notify pair. Nothing here checks that
 * HasBlobValue agrees with BlobValue, or that Value matches ValidationRegEx; that consistency is
 * up to the code that fills the object.
 */
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class ProcessParameterDTO : RecordableModel
    {
        /// <summary>
        /// The id of the process type this parameter belongs to.
        /// </summary>
        private int _processTypeId;
        private string _name;
        private string _title;
        private string _hint;
        private string _valueInputType;
        private string _value;
        private byte[] _blobValue;
        private string _valueMimeType;
        /// <summary>
        /// A separate flag, not derived from BlobValue, so a blob can be flagged while the byte
        /// array itself is null, and the reverse.
        /// </summary>
        private bool _hasBlobValue;
        /// <summary>
        /// Kept only as a pattern string; no matching against Value happens in this class.
        /// </summary>
        private string _validationRegEx;

        public int ProcessTypeId
        {
            get { return _processTypeId; }
            set
            {
                _processTypeId = value;
                RaisePropertyChanged(() => ProcessTypeId);
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public string Hint
        {
            get { return _hint; }
            set
            {
                _hint = value;
                RaisePropertyChanged(() => Hint);
            }
        }

        public string ValueInputType
        {
            get { return _valueInputType; }
            set
            {
                _valueInputType = value;
                RaisePropertyChanged(() => ValueInputType);
            }
        }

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

        /// <summary>
        /// Describes the content type of BlobValue. It is stored as given and not checked against
        /// the bytes.
        /// </summary>
        public string ValueMimeType
        {
            get { return _valueMimeType; }
            set
            {
                _valueMimeType = value;
                RaisePropertyChanged(() => ValueMimeType);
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

        public string ValidationRegEx
        {
            get { return _validationRegEx; }
            set
            {
                _validationRegEx = value;
                RaisePropertyChanged(() => ValidationRegEx);
            }
        }
    }
}
