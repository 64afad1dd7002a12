/*
 * Turns a raw key-down window message into key event arguments.
 */
using System.Windows.Forms;

namespace Brarovo.Framework.UI.Common
{
    public static class KeyMessagesTrapper
    {
        private const int WmKeyDown = 0x0100;

        public static KeyEventArgs ConvertMessageToKeyArg(Message message, Keys modifiers)
        {
            if (message.Msg != WmKeyDown)
            {
                return null;
            }

            // WParam holds the virtual-key code, which is combined with the given modifiers.
            // Messages other than key-down give null.
            return new KeyEventArgs((Keys)(long)message.WParam | modifiers);
        }
    }
}
