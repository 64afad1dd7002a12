using System.Collections.Generic;

namespace Brarovo.Framework.Common
{
    public static class DictionaryExtensions
    {
        /// <summary>The value of the key; the default of its type when the dictionary has no such key.</summary>
        public static TValue TryGet<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            return dictionary.TryGetValue(key, out var value) ? value : default(TValue);
        }
    }
}
