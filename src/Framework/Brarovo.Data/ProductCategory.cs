namespace Brarovo.Data
{
    /// <summary>A category of products across the groups of the nomenclature (e.g. "Vegetarian").</summary>
    public class ProductCategory : PersistedEntity
    {
        public LocalizableValue Name { get; set; }

        public string NameLocal => Name?.ToString();

        public override string ToString()
        {
            return NameLocal;
        }
    }
}
