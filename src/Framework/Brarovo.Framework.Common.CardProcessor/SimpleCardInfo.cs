/*
 * Holds the raw track string read from a card, fixed at construction.
 */
namespace Brarovo.Framework.Common.CardProcessor
{
    public class SimpleCardInfo
    {
        public SimpleCardInfo(string track)
        {
            Track = track;
        }

        public string Track { get; }
    }
}
