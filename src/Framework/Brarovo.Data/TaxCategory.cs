namespace Brarovo.Data
{
    /// <summary>A category of products that are taxed alike.</summary>
    public class TaxCategory : PersistedEntity
    {
    }
}
