/*
 * Immutable enabled flag plus value, compared by value.
 */
using System.Collections.Generic;

namespace Brarovo.Data
{
    public class CachedSwitchable<T>
    {
        public CachedSwitchable(bool enabled, T value)
        {
            Enabled = enabled;
            Value = value;
        }

        public bool Enabled { get; }

        public T Value { get; }

        public override bool Equals(object obj)
        {
            var other = obj as CachedSwitchable<T>;
            // Two instances are equal when both flag and value match. The default comparer is
            // used, so two null values count as equal.
            return other != null && other.Enabled == Enabled && EqualityComparer<T>.Default.Equals(other.Value, Value);
        }

        public override int GetHashCode()
        {
            // Equal instances give equal hashes, since both parts go through the same comparer.
            return Enabled.GetHashCode() ^ EqualityComparer<T>.Default.GetHashCode(Value);
        }
    }
}
