namespace Brarovo.Data
{
    /// <summary>
    /// The state of a document: only processed documents take effect. The program names the new state NEW or New and the
    /// processed one PROCESSED, Processed, ACTIVE or CLOSED: each set of names is one state.
    /// </summary>
    public enum DocumentStatus
    {
        New,
        NEW = New,
        Processed,
        PROCESSED = Processed,
        ACTIVE = Processed,
        CLOSED = Processed,
        Canceled
    }
}
