/*
 * Sets Suppress while an action runs so event handlers can check it. The finally block clears the
 * flag even if the action throws.
 */
using System;

namespace Brarovo.Common.Ui
{
    public class EventSuppressor
    {
        public bool Suppress { get; private set; }

        public void Exec(Action action)
        {
            Suppress = true;
            try
            {
                action();
            }
            finally
            {
                Suppress = false;
            }
        }
    }
}
