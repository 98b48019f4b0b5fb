namespace Ted.Model.Enums
{
    /// <summary>
    /// State of a document's synchronisation with the external system.
    /// </summary>
    public enum ExternalSyncStateEnum
    {
    }
}
