// Stand-in for DevExpress.XtraEditors.DXErrorProvider.ErrorInfo and ErrorType (the DevExpress
// packages are not served here): the error text and kind that ModelBase fills for an editor.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>
    /// Kind of an error; 0, the value of a new ErrorInfo, means no error.
    /// </summary>
    public enum ErrorType
    {
        Critical = 1
    }

    /// <summary>
    /// Error text and kind for one editor or property.
    /// </summary>
    public class ErrorInfo
    {
        public string ErrorText { get; set; }

        public ErrorType ErrorType { get; set; }
    }
}
