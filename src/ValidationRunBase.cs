/*
 * Holds what every validation run shares: its outcome flag, start time and optional finish time.
 * Each setter raises PropertyChanged for its own property.
 */
using System.Linq.Expressions;
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class ValidationRunBase : ModelBase
    {
        private bool _result;
        private System.DateTime _started;
        private System.DateTime? _finished;

        public bool Result
        {
            get { return _result; }
            set
            {
                _result = value;
                RaisePropertyChanged(() => Result);
            }
        }

        /// <summary>
        /// Not nullable, so it holds DateTime.MinValue until assigned.
        /// </summary>
        public System.DateTime Started
        {
            get { return _started; }
            set
            {
                _started = value;
                RaisePropertyChanged(() => Started);
            }
        }

        /// <summary>
        /// Nullable, so it can stay unset while Started holds a value.
        /// </summary>
        public System.DateTime? Finished
        {
            get { return _finished; }
            set
            {
                _finished = value;
                RaisePropertyChanged(() => Finished);
            }
        }

    }
}
