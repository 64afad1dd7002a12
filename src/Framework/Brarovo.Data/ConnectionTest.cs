namespace Brarovo.Data
{
    /// <summary>The result of one check of the connection between the back office and the BraratroBiz cloud.</summary>
    public class ConnectionTest
    {
        public ConnectionTest(ConnectionTestType connectionTestType, bool success, ConnectionFailReason? connectionFailReason, string details)
        {
            ConnectionTestType = connectionTestType;
            Success = success;
            ConnectionFailReason = connectionFailReason;
            Details = details;
        }

        public ConnectionTestType ConnectionTestType { get; }

        public bool Success { get; }

        /// <summary>Why the check failed, where the server tells; null otherwise.</summary>
        public ConnectionFailReason? ConnectionFailReason { get; }

        /// <summary>What the server found, shown beside the result.</summary>
        public string Details { get; }
    }
}
