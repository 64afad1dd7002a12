/*
 * The outcome of sending one PLU item, with a status code and its text.
 */
using System;

namespace Brarovo.Data
{
    public class SendPluItemResult
    {
        public SendPluItemResult(Guid pluItemId, int pluStatus, string pluStatusDescription)
        {
            PluItemId = pluItemId;
            PluStatus = pluStatus;
            PluStatusDescription = pluStatusDescription;
        }

        public Guid PluItemId { get; }

        /// <summary>
        /// A plain int, not the PluStatus enum.
        /// </summary>
        public int PluStatus { get; }

        public string PluStatusDescription { get; }
    }
}
