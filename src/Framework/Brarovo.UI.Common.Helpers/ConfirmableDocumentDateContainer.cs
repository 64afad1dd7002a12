using System;

namespace Brarovo.UI.Common.Helpers
{
    /// <summary>Reads the date of a document when it is checked.</summary>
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
