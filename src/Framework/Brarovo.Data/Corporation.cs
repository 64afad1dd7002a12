/*
 * The top corporate entity. Currency builds a new wrapper around CurrencyName on every read.
 */
namespace Brarovo.Data
{
    public class Corporation : CorporatedEntity
    {
        public string CurrencyName { get; set; }

        public Currency Currency => new Currency(CurrencyName);

        public string LegalAddress { get; set; }

        public StoredImage IconImage { get; set; }
    }
}
