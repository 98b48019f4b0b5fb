namespace Ted.Model.Enums
{
    /// <summary>
    /// State of the changeset that a document belongs to.
    /// </summary>
    public enum ChangesetStateEnum
    {
    }
}
