using System;

namespace Brarovo.Data
{
    /// <summary>A document the server stores, numbers and processes.</summary>
    public abstract class AbstractDocument : PersistedEntity
    {
        public string DocumentNumber { get; set; }

        /// <summary>The date the document takes effect from.</summary>
        public DateTime DateIncoming { get; set; }

        /// <summary>The date the document is listed under: its date incoming.</summary>
        public DateTime? Date => DateIncoming;

        public DocumentStatus Status { get; set; }

        /// <summary>The document's kind, number and date, as a tab shows it.</summary>
        public abstract string DocumentFullCaption { get; }

        /// <summary>A copy of the document and its items under the given Id.</summary>
        public abstract AbstractDocument DeepClone(Guid id);
    }
}
