using System;

namespace Brarovo.Framework.Common
{
    /// <summary>The dates the server stands for "no limit".</summary>
    public static class DateTimeServerConstants
    {
        /// <summary>The end of a period that does not end.</summary>
        public static readonly DateTimeOffset MAX_DATE = DateTimeOffset.MaxValue;
    }
}
