using System.Windows.Forms;

namespace Brarovo.Framework.UI.Common
{
    /// <summary>Reads the keys of the window messages a control previews.</summary>
    public static class KeyMessagesTrapper
    {
        private const int WmKeyDown = 0x0100;

        /// <summary>The key pressed, with the modifiers held; null when the message is not a key press.</summary>
        public static KeyEventArgs ConvertMessageToKeyArg(Message message, Keys modifiers)
        {
            if (message.Msg != WmKeyDown)
            {
                return null;
            }

            return new KeyEventArgs((Keys)(long)message.WParam | modifiers);
        }
    }
}
