/*
 * A layer DTO whose constructor fixes LayerType to FeatureTypeCategory, so callers need not set
 * it. It carries the category's id and raises a change notification on every assignment of that
 * id.
 */
namespace Welnevel.Ted.Common.Models
{
    public class LayerFeatureTypeCategoryDTO : LayerDTO
    {
        private int _featureTypeCategoryId;
        private FeatureTypeCategoryDTO _featureTypeCategory;

        public LayerFeatureTypeCategoryDTO()
        {
            LayerType = Enums.TedLayerTypeEnum.FeatureTypeCategory;
        }

        public int FeatureTypeCategoryId
        {
            get { return _featureTypeCategoryId; }
            set
            {
                _featureTypeCategoryId = value;
                RaisePropertyChanged(() => FeatureTypeCategoryId);
            }
        }

    }
}
