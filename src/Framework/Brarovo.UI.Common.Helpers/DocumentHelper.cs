/*
 * Document checks for editor forms: saving with a server-side number check, and refusing dates
 * before the period start. Both show their own messages to the user and report success as a bool,
 * so callers only decide whether to go on.
 */
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.UI.Common.Helpers
{
    public static class DocumentHelper
    {
        private const string NumberTakenMessage =
            "The number {0} is already used by another document. The next free number {1} has been entered: save again to keep it.";

        private const string ClosedPeriodMessage = "The date {0:d} lies in a closed period: the document cannot be processed.";

        public static bool UseBarcodesInDocuments => CafeSetup.INSTANCE.UseBarcodesInDocuments;

        /// <summary>
        /// Saves the document on the server. When another document has its number, nothing is saved: the user is told, and
        /// the number editor gets the next free number.
        /// </summary>
        public static bool SaveOrUpdateDocumentWithNumberValidation(Control owner, AbstractDocument document, Control docNumEditor)
        {
            var call = new AsyncCallHelper<bool>(owner);
            // A failed call has already shown its error through AsyncCallHelper and yields false
            // with nothing saved.
            if (!call.Call(ServiceClientFactory.DocumentService.SaveOrUpdateDocumentWithNumberValidation(document)))
            {
                return false;
            }
            if (!call.Value)
            {
                // The next number is read synchronously from the service before the message, so
                // the message and the editor show the same number.
                var nextNumber = DocumentNumbers.NextDocumentNumber(document.DocumentType);
                GuiUtil.ShowErrorMessage(owner, string.Format(NumberTakenMessage, document.DocumentNumber, nextNumber));
                docNumEditor.Text = nextNumber;
                docNumEditor.Focus();
            }
            return call.Value;
        }

        public static bool CheckDocumentDate(Control owner, IConfirmableDocumentDateContainer container)
        {
            // Dates before the period start count as a closed period; the message shows the date
            // in short date format.
            if (DateTimeUtils.LessThanPeriodStart(container.DocumentDate))
            {
                GuiUtil.ShowErrorMessage(owner, string.Format(ClosedPeriodMessage, container.DocumentDate));
                return false;
            }
            return true;
        }
    }
}
