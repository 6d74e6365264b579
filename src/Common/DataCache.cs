/*
 * Stores values in a thread-safe dictionary, each paired with an absolute UTC expiry computed when
 * it is set. Reads treat an expired entry as missing, but the entry is never removed.
 */
using System;
using System.Collections.Concurrent;

namespace Elnotra.Common
{
    /// <summary>
    /// Process-wide in-memory cache; an entry is dropped once its minutes have run out.
    /// </summary>
    public static class DataCache
    {
        private static readonly ConcurrentDictionary<string, Tuple<object, DateTime>> _cache = new ConcurrentDictionary<string, Tuple<object, DateTime>>();

        public static object GetCache(string key)
        {
            Tuple<object, DateTime> entry;
            // The comparison is strict, so an entry set with 0 minutes is already expired; a
            // stored null also reads the same as a miss.
            if (_cache.TryGetValue(key, out entry) && DateTime.UtcNow < entry.Item2)
            {
                return entry.Item1;
            }
            return null;
        }

        public static void SetCache(string key, object value, int minutes)
        {
            _cache[key] = Tuple.Create(value, DateTime.UtcNow.AddMinutes(minutes));
        }
    }
}
