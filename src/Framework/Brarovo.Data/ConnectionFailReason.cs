namespace Brarovo.Data
{
    /// <summary>Why the back office could not reach its organisation in the BraratroBiz cloud.</summary>
    public enum ConnectionFailReason
    {
        TIMEOUT,
        ORGANIZATION_IS_NOT_REGISTERED
    }
}
