/*
 * Adapts a date delegate to IConfirmableDocumentDateContainer; the delegate is called again on
 * each read of DocumentDate.
 */
using System;

namespace Brarovo.UI.Common.Helpers
{
    public class ConfirmableDocumentDateContainer : IConfirmableDocumentDateContainer
    {
        private readonly Func<DateTime> getDate;

        public ConfirmableDocumentDateContainer(Func<DateTime> getDate)
        {
            this.getDate = getDate;
        }

        public DateTime DocumentDate => getDate();
    }
}
