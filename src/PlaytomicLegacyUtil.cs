/*
 * Copies a Hashtable into a typed Dictionary.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public static class PlaytomicLegacyUtil
{
    public static Dictionary<K, V> HashtableToDictionary<K, V>(Hashtable table)
    {
        // Each entry is cast to K and V, so a key or value of another type throws
        // InvalidCastException.
        return table
          .Cast<DictionaryEntry>()
          .ToDictionary(kvp => (K)kvp.Key, kvp => (V)kvp.Value);
    }
}
