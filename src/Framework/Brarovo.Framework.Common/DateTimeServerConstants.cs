/*
 * Exposes the largest DateTimeOffset under a shared name.
 */
using System;

namespace Brarovo.Framework.Common
{
    public static class DateTimeServerConstants
    {
        public static readonly DateTimeOffset MAX_DATE = DateTimeOffset.MaxValue;
    }
}
