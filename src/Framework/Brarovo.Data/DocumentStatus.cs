namespace Brarovo.Data
{
    /// <summary>The state of a document: only processed documents take effect.</summary>
    public enum DocumentStatus
    {
        New,
        Processed,
        Canceled
    }
}
