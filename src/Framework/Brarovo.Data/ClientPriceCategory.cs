namespace Brarovo.Data
{
    /// <summary>A category of customers with their own prices.</summary>
    public class ClientPriceCategory : PersistedEntity
    {
        public string Code { get; set; }

        public LocalizableValue Name { get; set; }

        public string NameLocal => Name?.ToString();

        public override string ToString()
        {
            return NameLocal;
        }
    }
}
