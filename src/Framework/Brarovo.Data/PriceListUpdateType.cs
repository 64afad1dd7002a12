namespace Brarovo.Data
{
    /// <summary>How the client applies a price-list update: replacing what it knows, or removing some items first.</summary>
    public enum PriceListUpdateType
    {
        FULL,
        DELETES
    }
}
