using Brarovo.Data;

namespace Brarovo.UI.Common.Helpers
{
    public static class DocumentNumbers
    {
        /// <summary>The next free number for a new document of the type.</summary>
        public static string NextDocumentNumber(DocumentType type)
        {
            return ServiceClientFactory.DocumentService.GetNextDocumentNumber(type).CallSync();
        }
    }
}
