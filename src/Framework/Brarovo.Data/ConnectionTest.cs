/*
 * Immutable result of one connection check: which check ran, whether it passed, an optional
 * failure reason and free-form details.
 */
namespace Brarovo.Data
{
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

        /// <summary>
        /// Nullable, so a result can carry no reason.
        /// </summary>
        public ConnectionFailReason? ConnectionFailReason { get; }

        public string Details { get; }
    }
}
