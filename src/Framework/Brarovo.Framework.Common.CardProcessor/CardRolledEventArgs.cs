/*
 * Carries one untyped card payload to card-rolled event handlers, fixed at construction.
 */
namespace Brarovo.Framework.Common.CardProcessor
{
    public class CardRolledEventArgs : System.EventArgs
    {
        public CardRolledEventArgs(object cardInfo)
        {
            CardInfo = cardInfo;
        }

        public object CardInfo { get; }
    }
}
