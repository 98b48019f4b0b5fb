/*
 * Holds a task entry that belongs to a subscription through EventSubscriptionId, with a process
 * type id, a title, an enabled flag and an Order value. Each setter stores the value and then
 * notifies observers through the RecordableModel base.
 */
namespace Welnevel.Ted.Common.Models
{
    public class EventTaskDTO : Base.RecordableModel
    {
        #region :: Fields
        private int _eventSubscriptionId;
        private int _processTypeId;
        private string _title;
        private bool _isEnabled;
        private int _order;
        #endregion

        #region :: Props
        /// <summary>
        /// A plain int with no nullable form, so an unlinked task reads 0 here.
        /// </summary>
        public int EventSubscriptionId
        {
            get { return _eventSubscriptionId; }
            set
            {
                _eventSubscriptionId = value;
                RaisePropertyChanged(() => EventSubscriptionId);
            }
        }

        public int ProcessTypeId
        {
            get { return _processTypeId; }
            set
            {
                _processTypeId = value;
                RaisePropertyChanged(() => ProcessTypeId);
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

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                RaisePropertyChanged(() => IsEnabled);
            }
        }

        /// <summary>
        /// Order is a plain int with no range or uniqueness check, so duplicate or negative values
        /// are accepted, and this class never sorts by it.
        /// </summary>
        public int Order
        {
            get { return _order; }
            set
            {
                _order = value;
                RaisePropertyChanged(() => Order);
            }
        }
        #endregion
    }
}
