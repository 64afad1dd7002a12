/*
 * A persisted agent with a localizable name; NameLocal is null when no name is set.
 */
namespace Brarovo.Data
{
    public class Agent : PersistedEntity
    {
        public LocalizableValue Name { get; set; }

        public string NameLocal => Name?.ToString();
    }
}
