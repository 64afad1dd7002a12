/*
 * Wraps an ISO currency name exactly as given, without checking it.
 */
namespace Brarovo.Data
{
    public class Currency
    {
        public Currency(string isoName)
        {
            IsoName = isoName;
        }

        public string IsoName { get; }
    }
}
