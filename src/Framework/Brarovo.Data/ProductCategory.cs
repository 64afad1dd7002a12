/*
 * A stored product category whose display text is its localized name.
 */
namespace Brarovo.Data
{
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
