namespace Brarovo.Data
{
    /// <summary>A currency, known by its ISO name.</summary>
    public class Currency
    {
        public Currency(string isoName)
        {
            IsoName = isoName;
        }

        public string IsoName { get; }
    }
}
