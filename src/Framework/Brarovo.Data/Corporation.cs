namespace Brarovo.Data
{
    public class Corporation : CorporatedEntity
    {
        /// <summary>The name of the currency the corporation's prices are in.</summary>
        public string CurrencyName { get; set; }

        /// <summary>The currency of the corporation's prices; its name is the ISO name.</summary>
        public Currency Currency => new Currency(CurrencyName);

        /// <summary>The address the corporation is registered at.</summary>
        public string LegalAddress { get; set; }

        /// <summary>The logo printed on documents; null when there is none.</summary>
        public StoredImage IconImage { get; set; }
    }
}
