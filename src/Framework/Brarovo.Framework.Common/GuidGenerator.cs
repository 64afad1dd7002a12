/*
 * Produces a new random Guid on each call.
 */
using System;

namespace Brarovo.Framework.Common
{
    public static class GuidGenerator
    {
        public static Guid Next()
        {
            return Guid.NewGuid();
        }
    }
}
