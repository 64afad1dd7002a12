using System.Linq;

namespace Brarovo.Framework.Common
{
    public static class ObjectExtensions
    {
        /// <summary>Whether the value equals one of the values of the set.</summary>
        public static bool In<T>(this T value, params T[] set)
        {
            return set.Contains(value);
        }

        /// <summary>Whether the value equals none of the values of the set.</summary>
        public static bool NotIn<T>(this T value, params T[] set)
        {
            return !value.In(set);
        }
    }
}
