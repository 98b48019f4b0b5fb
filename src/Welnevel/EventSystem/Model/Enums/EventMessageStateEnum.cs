namespace Welnevel.EventSystem.Model.Enums
{
    /// <summary>
    /// Processing state of an event message.
    /// </summary>
    public enum EventMessageStateEnum
    {
    }
}
