namespace Ted.Model.Enums
{
    /// <summary>
    /// External system that a company or document record comes from.
    /// </summary>
    public enum DocExternalSourceEnum
    {
    }
}
