namespace Brarovo.Data
{
    public class Corporation : CorporatedEntity
    {
        /// <summary>The name of the currency the corporation's prices are in.</summary>
        public string CurrencyName { get; set; }

        /// <summary>The logo printed on documents; null when there is none.</summary>
        public StoredImage IconImage { get; set; }
    }
}
