/*
 * Layer bound to a feature class, identified by FeatureClassId; its constructor marks it with the
 * FeatureClass layer type.
 */
namespace Welnevel.Ted.Common.Models
{
    using Welnevel.Ted.Common.Enums;

    #region LayerWithFcDTO

    /// <summary>
    /// Layer associated with feature class
    /// </summary>
    public class LayerFeatureClassDTO : LayerDTO
    {
        #region Private prop

        private int _featureClassId;
        private DsFeatureClassDTO _featureClass;

        #endregion

        #region Ctor

        public LayerFeatureClassDTO()
        {
            // LayerType has a protected setter, so the constructor is where each subclass fixes
            // which kind of source the layer uses.
            LayerType = TedLayerTypeEnum.FeatureClass;
        }

        #endregion

        #region Public prop

        public int FeatureClassId
        {
            get { return _featureClassId; }
            set
            {
                _featureClassId = value; 
                RaisePropertyChanged(()=>FeatureClassId);
            }
        }

        #endregion


    }

    #endregion
}
