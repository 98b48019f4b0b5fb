namespace Welnevel.Ted.Model.Enums
{
    /// <summary>
    /// Geometry type of a feature class or layer.
    /// </summary>
    public enum GeometryTypeEnum
    {
    }
}
