using System;

namespace Brarovo.Data
{
    /// <summary>A document as the lists of documents show it.</summary>
    public class AbstractDocumentListRecord : IDeletable
    {
        public Guid? DocumentID { get; set; }

        public DocumentType DocumentType { get; set; }

        /// <summary>The date the document takes effect from.</summary>
        public DateTime? Date { get; set; }

        public string Number { get; set; }

        /// <summary>The amount of the document; documents that move no goods have none.</summary>
        public decimal DocumentSummary { get; set; }

        public string Comment { get; set; }

        public DocumentStatus Status { get; set; }

        public bool Processed => Status == DocumentStatus.Processed;

        public bool Deleted { get; set; }

        public DateTime? DateCreated { get; set; }

        public string UserCreated { get; set; }

        public DateTime? DateModified { get; set; }

        public string UserModified { get; set; }
    }
}
