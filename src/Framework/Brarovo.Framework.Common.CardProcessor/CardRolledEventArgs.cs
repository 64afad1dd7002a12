
namespace Brarovo.Framework.Common.CardProcessor
{
    /// <summary>A card swiped or a barcode scanned.</summary>
    public class CardRolledEventArgs : System.EventArgs
    {
        public CardRolledEventArgs(object cardInfo)
        {
            CardInfo = cardInfo;
        }

        /// <summary>What the reader read: a <see cref="SimpleCardInfo"/>.</summary>
        public object CardInfo { get; }
    }
}
