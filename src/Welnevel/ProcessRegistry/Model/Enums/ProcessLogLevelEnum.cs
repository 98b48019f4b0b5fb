namespace Welnevel.ProcessRegistry.Model.Enums
{
    /// <summary>
    /// Level of a process log entry.
    /// </summary>
    public enum ProcessLogLevelEnum
    {
    }
}
