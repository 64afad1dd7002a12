/*
 * Counts as an error only when the info has text and its type is Critical or Default; None,
 * Warning and Information never count.
 */
using DevExpress.XtraEditors.DXErrorProvider;

namespace Brarovo.UI.Validation
{
    public static class ErrorInfoExtensions
    {
        public static bool HasError(this ErrorInfo info)
        {
            return !string.IsNullOrEmpty(info.ErrorText) && (info.ErrorType == ErrorType.Critical || info.ErrorType == ErrorType.Default);
        }
    }
}
