/*
 * The outcome of a post: a success flag and a message text.
 */
namespace Brarovo.Data
{
    public class AgentPostResult
    {
        public bool Success { get; set; }

        public string Message { get; set; }
    }
}
