/*
 * Stores values under two keys by mapping each outer key to an inner dictionary; reading the
 * indexer adds an empty inner dictionary for a missing key.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 多主键字典
/// </summary>
public class MultiKeyDictionary<T1, T2, T3> : Dictionary<T1, Dictionary<T2, T3>>
{
    public new Dictionary<T2, T3> this[T1 key]
    {
        get
        {
            if (!ContainsKey(key))
            {
                Add(key, new Dictionary<T2, T3>());
            }
            Dictionary<T2, T3> inner = null;
            TryGetValue(key, out inner);
            return inner;
        }
    }

    public bool ContainsKey(T1 key1, T2 key2)
    {
        Dictionary<T2, T3> inner = null;
        TryGetValue(key1, out inner);
        // The two-key check adds nothing: a missing outer key leaves inner null and returns false.
        if (inner == null)
        {
            return false;
        }
        return inner.ContainsKey(key2);
    }
}
