/*
 * Two-level map from an outer key to an inner dictionary. Reading the indexer creates and stores
 * an empty inner dictionary for a missing outer key, while the two-key ContainsKey returns false
 * without adding anything.
 */
using System.Collections.Generic;
public class MultiKeyDictionary<T1, T2, T3> : Dictionary<T1, Dictionary<T2, T3>>
{
    public Dictionary<T2, T3> this[T1 key]
    {
        get
        {
            if (!ContainsKey(key))
            {
                Add(key, new Dictionary<T2, T3>());
            }
            Dictionary<T2, T3> _t1;
            TryGetValue(key, out _t1);

            return _t1;
        }
    }

    public bool ContainsKey(T1 key1, T2 key2)
    {
        Dictionary<T2, T3> _t1;
        TryGetValue(key1, out _t1);
        if (_t1 == null)
        {
            return false;
        }
        return _t1.ContainsKey(key2);
    }
}
