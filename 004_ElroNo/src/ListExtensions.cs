/*
 * Extension methods that copy every entry of one collection into another: list items are appended
 * in order, and for dictionaries the caller chooses whether an existing key is overwritten.
 */
using System.Collections.Generic;

namespace ElroNo
{
    internal static class IListExtensions
    {
        /// <summary>
        /// Appends source items to the end of destination in enumeration order. A null or empty
        /// source leaves destination unchanged, and duplicate items are added again.
        /// </summary>
        public static void AddAll<TItem>(this IList<TItem> destination, IList<TItem> source)
        {
            if (source != null && source.Count > 0)
            {
                foreach (var item in source)
                {
                    destination.Add(item);
                }
            }
        }
    }

    internal static class IDictionaryExtensions
    {
        public static void AddAll<TKey, TValue>(this IDictionary<TKey, TValue> destination, IDictionary<TKey, TValue> source, bool merge = true)
        {
            if (source != null && source.Count > 0)
            {
                foreach (var sourceItem in source)
                {
                    TValue destinationValue;
                    // Keys new to destination are added. With merge false an existing key keeps
                    // its value, so {a:1} given {a:2} stays {a:1}; with merge true it becomes
                    // {a:2}.
                    if (!destination.TryGetValue(sourceItem.Key, out destinationValue))
                    {
                        destination.Add(sourceItem.Key, sourceItem.Value);
                    }
                    else if (merge)
                    {
                        destination[sourceItem.Key] = sourceItem.Value;
                    }
                }
            }
        }
    }
}
