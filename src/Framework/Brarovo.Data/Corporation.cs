namespace Brarovo.Data
{
    public class Corporation : CorporatedEntity
    {
        /// <summary>The name of the currency the corporation's prices are in.</summary>
        public string CurrencyName { get; set; }
    }
}
