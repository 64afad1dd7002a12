using System;

namespace Brarovo.Data
{
    /// <summary>What a scale did with a PLU item.</summary>
    public class SendPluItemResult
    {
        public SendPluItemResult(Guid pluItemId, int pluStatus, string pluStatusDescription)
        {
            PluItemId = pluItemId;
            PluStatus = pluStatus;
            PluStatusDescription = pluStatusDescription;
        }

        /// <summary>The product of the item.</summary>
        public Guid PluItemId { get; }

        /// <summary>A <see cref="Data.PluStatus"/> as a number.</summary>
        public int PluStatus { get; }

        /// <summary>Why the item has a warning or an error.</summary>
        public string PluStatusDescription { get; }
    }
}
