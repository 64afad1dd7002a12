// Stand-in for the card reader / barcode scanner attached to the computer: there is no device here. A test or a
// verification run feeds it a track, which it delivers as the device would when a card is swiped or a barcode scanned.
using System;

namespace Brarovo.Devices
{
    public class CardReaderDevice
    {
        public static readonly CardReaderDevice Instance = new CardReaderDevice();

        public event Action<string> TrackRead;

        public void Feed(string track)
        {
            TrackRead?.Invoke(track);
        }
    }
}
