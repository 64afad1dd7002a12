/*
 * Wraps a value so that equality goes through the default comparer of its type, and lets a
 * dictionary lookup return such a wrapper. Any T converts to it implicitly. A missing key gives
 * default(Maybe), whose Value is default(T), so a missing key compares equal to a key that is
 * stored with a null or zero value.
 */
using System.Collections.Generic;

namespace Brarovo.UI.Utils
{
    public struct Maybe<T>
    {
        public Maybe(T value)
        {
            Value = value;
        }

        public T Value { get; }

        public static implicit operator Maybe<T>(T value)
        {
            return new Maybe<T>(value);
        }

        public static bool operator ==(Maybe<T> a, Maybe<T> b)
        {
            return EqualityComparer<T>.Default.Equals(a.Value, b.Value);
        }

        public static bool operator !=(Maybe<T> a, Maybe<T> b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is Maybe<T> && this == (Maybe<T>)obj;
        }

        public override int GetHashCode()
        {
            return EqualityComparer<T>.Default.GetHashCode(Value);
        }
    }

    public static class DictionaryHelper
    {
        public static Maybe<TValue> TryGetValue<TKey, TValue>(IDictionary<TKey, TValue> dictionary, TKey key)
        {
            return dictionary.TryGetValue(key, out var value) ? new Maybe<TValue>(value) : default(Maybe<TValue>);
        }
    }
}
