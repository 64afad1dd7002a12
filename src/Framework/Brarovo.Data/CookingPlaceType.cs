/*
 * A persisted cooking place type that displays as its local name, or as null when it has no name.
 */
namespace Brarovo.Data
{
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
