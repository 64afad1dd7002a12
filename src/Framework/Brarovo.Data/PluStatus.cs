namespace Brarovo.Data
{
    /// <summary>The outcome of a PLU item on a scale.</summary>
    public enum PluStatus
    {
        /// <summary>Stored as sent.</summary>
        OK,

        /// <summary>Stored with a change.</summary>
        WARNING,

        /// <summary>Not stored.</summary>
        ERROR
    }
}
