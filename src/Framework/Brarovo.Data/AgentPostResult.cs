namespace Brarovo.Data
{
    /// <summary>The answer of an agent to a device task.</summary>
    public class AgentPostResult
    {
        public bool Success { get; set; }

        public string Message { get; set; }
    }
}
