namespace Brarovo.Data
{
    /// <summary>A category of products that are taxed alike.</summary>
    public class TaxCategory : PersistedEntity
    {
        public LocalizableValue Name { get; set; }

        public string NameLocal => Name?.ToString();

        public override string ToString()
        {
            return NameLocal;
        }
    }
}
