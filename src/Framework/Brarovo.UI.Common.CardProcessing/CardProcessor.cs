/*
 * Sends card reads from the device to a single registered handler, chosen by track prefix. The
 * constructor subscribes to the device's TrackRead event. Handlers register with a prefix filter,
 * and on each track read the latest matching registration wins.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Devices;
using Brarovo.Framework.Common.CardProcessor;

namespace Brarovo.UI.Common.CardProcessing
{
    public class CardProcessor
    {
        public static readonly CardProcessor INSTANCE = new CardProcessor();

        public delegate void CardRolledHandler(object sender, CardRolledEventArgs e);

        private readonly List<KeyValuePair<CardRolledHandler, string>> handlers = new List<KeyValuePair<CardRolledHandler, string>>();

        private CardProcessor()
        {
            CardReaderDevice.Instance.TrackRead += OnTrackRead;
        }

        public void AddCardRolledHandler(CardRolledHandler handler, string filter)
        {
            // A null filter becomes the empty string, which matches every track.
            handlers.Add(new KeyValuePair<CardRolledHandler, string>(handler, filter ?? string.Empty));
        }

        public void RemoveCardRolledHandler(CardRolledHandler handler)
        {
            // Removes every registration of this delegate, whatever its filter.
            handlers.RemoveAll(pair => pair.Key == handler);
        }

        private void OnTrackRead(string track)
        {
            // The last match wins. With handlers "" and ";77", the track ";7712" goes to the
            // second and ";88" to the first. When nothing matches, the default pair's Key is null.
            var handler = handlers.LastOrDefault(pair => track.StartsWith(pair.Value)).Key;
            if (handler != null)
            {
                handler(this, new CardRolledEventArgs(new SimpleCardInfo(track)));
            }
        }
    }
}
