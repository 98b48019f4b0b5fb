/*
 * Holds a single named parameter that belongs to an event message through EventMessageId. It
 * carries a text Value and, as an alternative, a BlobValue with its MIME type. Each setter stores
 * the value and then raises a property-change notification through the ModelBase base.
 * GetParamaterValue reads and converts only the text Value and never looks at BlobValue.
 * HasBlobValue is set on its own, so callers must keep it consistent with BlobValue.
 */
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class EventParameterDTO : ModelBase
    {
        #region :: Fields
        private int _eventMessageId;
        private string _name;
        private string _value;
        private byte[] _blobValue;
        private string _valueMimeType;
        private bool _hasBlobValue;
        #endregion

        #region :: Props
        /// <summary>
        /// Ссылка на сообщение
        /// </summary>
        public int EventMessageId
        {
            get { return _eventMessageId; }
            set
            {
                _eventMessageId = value;
                RaisePropertyChanged(() => EventMessageId);
            }
        }


        /// <summary>
        /// GetParamaterValue matches this name ignoring case, and a null or whitespace Name hides
        /// the parameter from that lookup entirely.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        /// <summary>
        /// Значение.
        /// </summary>
        public string Value
        {
            // GetParamaterValue treats a null or whitespace Value as absent and returns the
            // default, even when BlobValue is set.
            get { return _value; }
            set
            {
                _value = value;
                RaisePropertyChanged(() => Value);
            }
        }

        /// <summary>
        /// Содержимое в бинарном формате (альтернативный вариант <see cref="Value"/>).
        /// </summary>
        public byte[] BlobValue
        {
            get { return _blobValue; }
            set
            {
                // Setting BlobValue does not change HasBlobValue or ValueMimeType.
                _blobValue = value;
                RaisePropertyChanged(() => BlobValue);
            }
        }

        /// <summary>
        /// Тип данных представленных в <see cref="BlobValue"/>.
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


        /// <summary>
        /// Показывает, есть ли бинарное содержимое.
        /// </summary>
        public bool HasBlobValue
        {
            get { return _hasBlobValue; }
            set
            {
                _hasBlobValue = value;
                RaisePropertyChanged(() => HasBlobValue);
            }
        }
        #endregion
    }
}
