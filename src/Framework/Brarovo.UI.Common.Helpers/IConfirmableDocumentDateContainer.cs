/*
 * Supplies the document date that DocumentHelper.CheckDocumentDate tests against the period start.
 */
using System;

namespace Brarovo.UI.Common.Helpers
{
    public interface IConfirmableDocumentDateContainer
    {
        DateTime DocumentDate { get; }
    }
}
