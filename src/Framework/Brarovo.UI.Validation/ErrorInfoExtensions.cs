using DevExpress.XtraEditors.DXErrorProvider;

namespace Brarovo.UI.Validation
{
    public static class ErrorInfoExtensions
    {
        /// <summary>Whether the info tells of an error, not of a warning or a hint.</summary>
        public static bool HasError(this ErrorInfo info)
        {
            return !string.IsNullOrEmpty(info.ErrorText) && (info.ErrorType == ErrorType.Critical || info.ErrorType == ErrorType.Default);
        }
    }
}
