/*
 * Layer bound to a map service, holding the service id, the service object and a VisibleLayersIds
 * string; its constructor marks it with the MapService layer type.
 */
namespace Welnevel.Ted.Common.Models
{
    using Enums;

    #region LayerWithMsDTO

    /// <summary>
    /// layer associated with map service
    /// </summary>
    public class LayerMapServiceDTO : LayerDTO
    {
        #region Private prop

        private int _mapServiceId;
        private string _visibleLayersIds;
        private DsMapServiceDTO _mapService;

        #endregion

        #region Ctor

        public LayerMapServiceDTO()
        {
            LayerType = TedLayerTypeEnum.MapService;
        }

        #endregion

        #region Public prop

        /// <summary>
        /// The id and the MapService object are set independently, and setting one does not update
        /// the other, so keeping them in step is up to the caller.
        /// </summary>
        public int MapServiceId
        {
            get { return _mapServiceId; }
            set
            {
                _mapServiceId = value;
                RaisePropertyChanged(() => MapServiceId);
            }
        }

        /// <summary>
        /// Stored as a single string exactly as given; its format is not checked here.
        /// </summary>
        public string VisibleLayersIds
        {
            get { return _visibleLayersIds; }
            set
            {
                _visibleLayersIds = value;
                RaisePropertyChanged(() => VisibleLayersIds);
            }
        }

        public DsMapServiceDTO MapService
        {
            get { return _mapService; }
            set
            {
                _mapService = value;
                RaisePropertyChanged(() => MapService);
            }
        }

        #endregion
    }

    #endregion
}
