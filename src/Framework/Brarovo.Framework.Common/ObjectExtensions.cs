/*
 * Tests a value against a parameter list using default equality.
 */
using System.Linq;

namespace Brarovo.Framework.Common
{
    public static class ObjectExtensions
    {
        public static bool In<T>(this T value, params T[] set)
        {
            // An empty set gives false.
            return set.Contains(value);
        }

        public static bool NotIn<T>(this T value, params T[] set)
        {
            return !value.In(set);
        }
    }
}
