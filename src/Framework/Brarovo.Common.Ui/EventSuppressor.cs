using System;

namespace Brarovo.Common.Ui
{
    /// <summary>Tells event handlers that the change they see is made by the program itself.</summary>
    public class EventSuppressor
    {
        /// <summary>An action run by <see cref="Exec"/> is under way.</summary>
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
