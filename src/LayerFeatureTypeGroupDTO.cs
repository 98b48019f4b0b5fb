/*
 * A layer DTO whose constructor fixes LayerType to FeatureTypeGroup, so callers need not set it.
 * It holds the group's id and raises a change notification on every assignment of that id.
 */
namespace Welnevel.Ted.Common.Models
{
    public class LayerFeatureTypeGroupDTO: LayerDTO
    {
        private int _featureTypeGroupId;
        private FeatureTypeGroupDTO _featureTypeGroup;

        public LayerFeatureTypeGroupDTO()
        {
            LayerType = Enums.TedLayerTypeEnum.FeatureTypeGroup;
        }

        public int FeatureTypeGroupId
        {
            get { return _featureTypeGroupId; }
            set
            {
                _featureTypeGroupId = value;
                RaisePropertyChanged(() => FeatureTypeGroupId);
            }
        }
    }
}
