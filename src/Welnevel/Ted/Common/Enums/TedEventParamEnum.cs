namespace Welnevel.Ted.Common.Enums
{
    /// <summary>
    /// Names of event message parameters.
    /// </summary>
    public enum TedEventParamEnum
    {
        ChangesetId
    }
}
