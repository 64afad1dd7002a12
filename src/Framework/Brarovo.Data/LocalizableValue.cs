/*
 * Text that is never null. CompareTo compares against the other object's ToString using the
 * current culture, and a null argument sorts before any value.
 */
using System;

namespace Brarovo.Data
{
    public class LocalizableValue : IComparable
    {
        public LocalizableValue(string value)
        {
            Value = value ?? string.Empty;
        }

        public string Value { get; }

        public override string ToString()
        {
            return Value;
        }

        public int CompareTo(object obj)
        {
            return string.Compare(Value, obj?.ToString(), StringComparison.CurrentCulture);
        }
    }
}
