namespace Welnevel.Ted.Common.Enums
{
    /// <summary>
    /// What a map layer relates to; each Layer*DTO fixes its own in the constructor.
    /// </summary>
    public enum TedLayerTypeEnum
    {
        FeatureClass,
        FeatureTypeCategory,
        FeatureTypeGroup,
        MapService
    }
}
