/*
 * A flat row describing one document in a list: its id, type, date, number, total, comment,
 * status, deletion flag and audit stamps.
 */
using System;

namespace Brarovo.Data
{
    public class AbstractDocumentListRecord : IDeletable
    {
        public Guid? DocumentID { get; set; }

        public DocumentType DocumentType { get; set; }

        public DateTime? Date { get; set; }

        public string Number { get; set; }

        public decimal DocumentSummary { get; set; }

        public string Comment { get; set; }

        public DocumentStatus Status { get; set; }

        /// <summary>
        /// DocumentStatus aliases PROCESSED, ACTIVE and CLOSED to Processed, so any of them counts
        /// as processed here.
        /// </summary>
        public bool Processed => Status == DocumentStatus.Processed;

        public bool Deleted { get; set; }

        public DateTime? DateCreated { get; set; }

        public string UserCreated { get; set; }

        public DateTime? DateModified { get; set; }

        public string UserModified { get; set; }
    }
}
