using System;
using System.Collections.Generic;
using System.Linq;

namespace DrameVel.Cof.Framework.Extensions
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Whether the dictionary holds every one of the keys.
        /// </summary>
        public static bool ContainsKeys<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, IEnumerable<TKey> keys)
        {
            return keys.All(dictionary.ContainsKey);
        }

        /// <summary>
        /// Groups the entries by the key that keySelector gives for each key and joins each group's
        /// values with aggregate, in the dictionary's order.
        /// </summary>
        public static Dictionary<TKey, TValue> AggregateValuesByKey<TKey, TValue>(this IDictionary<TKey, TValue> dictionary,
            Func<TKey, TKey> keySelector, Func<TValue, TValue, TValue> aggregate)
        {
            var result = new Dictionary<TKey, TValue>();
            foreach (var entry in dictionary)
            {
                var key = keySelector(entry.Key);
                result[key] = result.TryGetValue(key, out var value) ? aggregate(value, entry.Value) : entry.Value;
            }
            return result;
        }

        /// <summary>
        /// Adds the entries of <paramref name="items"/>; a key already present is replaced only when
        /// <paramref name="overwrite"/> is set, and otherwise keeps its value.
        /// </summary>
        public static void AddRange<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, IDictionary<TKey, TValue> items, bool overwrite)
        {
            foreach (var item in items)
            {
                if (overwrite || !dictionary.ContainsKey(item.Key))
                {
                    dictionary[item.Key] = item.Value;
                }
            }
        }

        /// <summary>
        /// Adds an entry for each item of <paramref name="source"/>. A key already present throws when
        /// <paramref name="throwOnExistingKey"/> is set; otherwise it is replaced only when
        /// <paramref name="overwriteExistingValue"/> is set.
        /// </summary>
        public static void AddRange<TSource, TKey, TValue>(this IDictionary<TKey, TValue> dictionary, IEnumerable<TSource> source,
            Func<TSource, TKey> keySelector, Func<TSource, TValue> valueSelector, bool throwOnExistingKey, bool overwriteExistingValue)
        {
            foreach (var element in source)
            {
                var key = keySelector(element);
                if (dictionary.ContainsKey(key))
                {
                    if (throwOnExistingKey)
                    {
                        throw new ArgumentException("An item with the same key has already been added: " + key);
                    }
                    if (!overwriteExistingValue)
                    {
                        continue;
                    }
                }
                dictionary[key] = valueSelector(element);
            }
        }

        /// <summary>
        /// Like ToDictionary, but a repeated key keeps its first value instead of throwing.
        /// </summary>
        public static Dictionary<TKey, TValue> ToDictionaryAvoidDuplicateKeyUseFirst<TSource, TKey, TValue>(this IEnumerable<TSource> source,
            Func<TSource, TKey> keySelector, Func<TSource, TValue> valueSelector)
        {
            return source.ToDictionaryAvoidDuplicateKeyUseFirst(keySelector, valueSelector, out _);
        }

        /// <summary>
        /// Like ToDictionary, but a repeated key keeps its first value and is listed in <paramref name="duplicateKeys"/>.
        /// </summary>
        public static Dictionary<TKey, TValue> ToDictionaryAvoidDuplicateKeyUseFirst<TSource, TKey, TValue>(this IEnumerable<TSource> source,
            Func<TSource, TKey> keySelector, Func<TSource, TValue> valueSelector, out HashSet<TKey> duplicateKeys)
        {
            var result = new Dictionary<TKey, TValue>();
            duplicateKeys = new HashSet<TKey>();
            foreach (var element in source)
            {
                var key = keySelector(element);
                if (result.ContainsKey(key))
                {
                    duplicateKeys.Add(key);
                }
                else
                {
                    result.Add(key, valueSelector(element));
                }
            }
            return result;
        }
    }
}
