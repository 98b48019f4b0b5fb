namespace Welnevel.Ted.Model.Enums
{
    /// <summary>
    /// Kind of a map service.
    /// </summary>
    public enum MapServiceTypeEnum
    {
    }
}
