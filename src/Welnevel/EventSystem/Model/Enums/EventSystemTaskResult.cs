namespace Welnevel.EventSystem.Model.Enums
{
    /// <summary>
    /// Outcome of an event task.
    /// </summary>
    public enum EventSystemTaskResult
    {
    }
}
