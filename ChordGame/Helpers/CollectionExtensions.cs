/*
 * Lazily yields the first element for each distinct key produced by the selector, keeping source
 * order; later elements with a key already seen are skipped, using the default equality comparer
 * for the key type.
 */
using System;
using System.Collections.Generic;
using static Zendelix.Services.GuitarChordsService;

namespace ChordGame.Helpers
{
    public static class CollectionExtensions
    {
        public static IEnumerable<TSource> DistinctByKey<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            var seenKeys = new HashSet<TKey>();
            foreach (TSource element in source)
            {
                if (seenKeys.Add(keySelector(element)))
                {
                    yield return element;
                }
            }
        }
    }
}
