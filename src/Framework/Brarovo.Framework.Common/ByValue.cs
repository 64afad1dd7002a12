/*
 * Immutable holder that wraps a single value, set once at construction.
 */
namespace Brarovo.Framework.Common
{
    public class ByValue<T>
    {
        public ByValue(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}
