namespace Brarovo.Data
{
    /// <summary>A named part of the corporation: the corporation itself, a legal entity, a department.</summary>
    public abstract class CorporatedEntity : PersistedEntity
    {
        public LocalizableValue Name { get; set; }

        public string NameLocal => Name?.ToString();

        public override string ToString()
        {
            return NameLocal;
        }
    }
}
