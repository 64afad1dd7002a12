using System;

namespace Brarovo.Framework.Common
{
    /// <summary>Makes the Ids of new entities and tabs.</summary>
    public static class GuidGenerator
    {
        public static Guid Next()
        {
            return Guid.NewGuid();
        }
    }
}
