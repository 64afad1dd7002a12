/*
 * Returns the current time from the local machine clock.
 */
using System;

namespace Brarovo.Framework.Common
{
    public class ServerDateTime
    {
        public static readonly ServerDateTime Instance = new ServerDateTime();

        public DateTime Now()
        {
            return DateTime.Now;
        }
    }
}
