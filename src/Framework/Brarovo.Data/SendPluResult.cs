using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>The answer of a scale to a <see cref="SendPluTask"/>: the results of the items it has processed since the last answer.</summary>
    public class SendPluResult : AgentPostResult
    {
        public List<SendPluItemResult> Results { get; set; } = new List<SendPluItemResult>();
    }
}
