/*
 * Holds a raw byte array and raises a change notification each time the array is replaced.
 */
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class EventTaskResultValueBlobDTO : ModelBase
    {
        private byte[] _value;

        public byte[] Value
        {
            get { return _value; }
            set { _value = value; RaisePropertyChanged(() => Value); }
        }
    }
}
