namespace Welnevel.Ted.Common.Enums
{
    /// <summary>
    /// Subjects of event messages, matched by name against SubjectName.
    /// </summary>
    public enum TedEventSubjectEnum
    {
        Undefined
    }
}
