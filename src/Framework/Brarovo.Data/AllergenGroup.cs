namespace Brarovo.Data
{
    /// <summary>A group of allergens that a product may contain.</summary>
    public class AllergenGroup : PersistedEntity
    {
        public LocalizableValue Name { get; set; }

        public string NameLocal => Name?.ToString();

        /// <summary>The group's code on printed menus.</summary>
        public string ShortName { get; set; }
    }
}
