namespace Brarovo.Framework.Common.CardProcessor
{
    /// <summary>The track of a card or a barcode, as the reader read it.</summary>
    public class SimpleCardInfo
    {
        public SimpleCardInfo(string track)
        {
            Track = track;
        }

        public string Track { get; }
    }
}
