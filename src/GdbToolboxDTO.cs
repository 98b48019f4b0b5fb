/*
 * Bindable model of a named toolbox that holds a collection of GdbToolDTO items.
 */
namespace Welnevel.Ted.Common.Models
{
    using System.Collections.ObjectModel;

    using Welnevel.Ted.Common.Models.Base;

    public class GdbToolboxDTO : ModelBase
    {
        #region Private prop

        private string _name;
        private ObservableCollection<GdbToolDTO> _tools;

        #endregion

        #region Ctor

        public GdbToolboxDTO()
        {
            // The list starts empty instead of null, so tools can be added at once; the Tools
            // setter can still replace it, including with null.
            _tools = new ObservableCollection<GdbToolDTO>();
        }

        #endregion

        #region Public prop

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public ObservableCollection<GdbToolDTO> Tools
        {
            get { return _tools; }
            set
            {
                _tools = value;
                RaisePropertyChanged(() => Tools);
            }
        }

        #endregion
    }
}
