using System;

namespace Brarovo.Data
{
    /// <summary>A document the server stores, numbers and processes.</summary>
    public abstract class AbstractDocument : PersistedEntity
    {
        protected AbstractDocument()
        {
        }

        protected AbstractDocument(Guid id) : base(id)
        {
        }

        public string DocumentNumber { get; set; }

        /// <summary>The date the document takes effect from.</summary>
        public DateTime DateIncoming { get; set; }

        /// <summary>The date of the document, as its list shows it: the date it takes effect from.</summary>
        public DateTime? Date => DateIncoming;

        public DocumentStatus Status { get; set; }

        public DateTime? DateCreated { get; set; }

        public string UserCreated { get; set; }

        public DateTime? DateModified { get; set; }

        public string UserModified { get; set; }

        public abstract DocumentType DocumentType { get; }

        /// <summary>The caption of the document's tab: its kind, number and date.</summary>
        public abstract string DocumentFullCaption { get; }

        /// <summary>A copy of the document under the Id given: a copy with a new Id has new lines too.</summary>
        public abstract AbstractDocument DeepClone(Guid id);
    }
}
