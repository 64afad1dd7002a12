using System;

namespace Brarovo.Framework.Common
{
    /// <summary>The server's clock; the server runs on this machine, so it is the machine's clock.</summary>
    public class ServerDateTime
    {
        public static readonly ServerDateTime Instance = new ServerDateTime();

        public DateTime Now()
        {
            return DateTime.Now;
        }
    }
}
