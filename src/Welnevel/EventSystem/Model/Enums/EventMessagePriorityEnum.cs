namespace Welnevel.EventSystem.Model.Enums
{
    /// <summary>
    /// Priority of an event message.
    /// </summary>
    public enum EventMessagePriorityEnum
    {
    }
}
