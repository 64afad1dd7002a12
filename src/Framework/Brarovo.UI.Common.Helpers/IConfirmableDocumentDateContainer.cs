using System;

namespace Brarovo.UI.Common.Helpers
{
    /// <summary>Holds the date of a document that is checked before the document is processed.</summary>
    public interface IConfirmableDocumentDateContainer
    {
        DateTime DocumentDate { get; }
    }
}
