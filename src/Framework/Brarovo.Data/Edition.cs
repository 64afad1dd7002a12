namespace Brarovo.Data
{
    /// <summary>One restaurant (RMS), or a chain's head office with several departments (Chain).</summary>
    public enum Edition
    {
        RMS,
        Chain
    }
}
