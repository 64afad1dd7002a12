/*
 * Asks the document service synchronously for the next free number of a document type.
 */
using Brarovo.Data;

namespace Brarovo.UI.Common.Helpers
{
    public static class DocumentNumbers
    {
        public static string NextDocumentNumber(DocumentType type)
        {
            return ServiceClientFactory.DocumentService.GetNextDocumentNumber(type).CallSync();
        }
    }
}
