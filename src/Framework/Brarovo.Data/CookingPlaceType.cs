namespace Brarovo.Data
{
    /// <summary>A kind of place where dishes are cooked (kitchen, bar).</summary>
    public class CookingPlaceType : PersistedEntity
    {
        public LocalizableValue Name { get; set; }

        public string NameLocal => Name?.ToString();

        public override string ToString()
        {
            return NameLocal;
        }
    }
}
