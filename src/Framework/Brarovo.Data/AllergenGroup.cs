/*
 * A persisted allergen group with a localizable name and a short name.
 */
namespace Brarovo.Data
{
    public class AllergenGroup : PersistedEntity
    {
        public LocalizableValue Name { get; set; }

        public string NameLocal => Name?.ToString();

        public string ShortName { get; set; }
    }
}
