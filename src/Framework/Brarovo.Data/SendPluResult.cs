/*
 * An agent post result carrying one result per sent PLU item.
 */
using System.Collections.Generic;

namespace Brarovo.Data
{
    public class SendPluResult : AgentPostResult
    {
        public List<SendPluItemResult> Results { get; set; } = new List<SendPluItemResult>();
    }
}
