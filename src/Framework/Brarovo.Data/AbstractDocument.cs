using System;

namespace Brarovo.Data
{
    /// <summary>A document the server stores, numbers and processes.</summary>
    public abstract class AbstractDocument : PersistedEntity
    {
        public string DocumentNumber { get; set; }

        /// <summary>The date the document takes effect from.</summary>
        public DateTime DateIncoming { get; set; }

        public DocumentStatus Status { get; set; }
    }
}
