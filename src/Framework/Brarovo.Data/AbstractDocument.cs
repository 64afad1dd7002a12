/*
 * Base for persisted documents: number, incoming date, status and audit stamps. Subclasses supply
 * the document type, the caption and a deep copy under a new id.
 */
using System;

namespace Brarovo.Data
{
    public abstract class AbstractDocument : PersistedEntity
    {
        protected AbstractDocument()
        {
        }

        protected AbstractDocument(Guid id) : base(id)
        {
        }

        public string DocumentNumber { get; set; }

        public DateTime DateIncoming { get; set; }

        /// <summary>
        /// Never null despite its nullable type, because it always mirrors DateIncoming.
        /// </summary>
        public DateTime? Date => DateIncoming;

        public DocumentStatus Status { get; set; }

        public DateTime? DateCreated { get; set; }

        public string UserCreated { get; set; }

        public DateTime? DateModified { get; set; }

        public string UserModified { get; set; }

        public abstract DocumentType DocumentType { get; }

        public abstract string DocumentFullCaption { get; }

        public abstract AbstractDocument DeepClone(Guid id);
    }
}
