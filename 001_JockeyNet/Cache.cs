/*
 * A size-bounded dictionary cache. Writes through the indexer evict one entry once the count
 * exceeds Capacity, reads of absent keys throw as a dictionary does, and Break empties it.
 */
using System.Collections.Generic;

namespace TORLATIX.Objects
{
	public class Cache<TKey, TValue> {
    Dictionary<TKey, TValue> source = new Dictionary<TKey, TValue>();
    int capacity = 50;

    public Cache(int capacity)
    {
      this.capacity = capacity;
    }

    public int Capacity
    {
      get { return capacity; }
      set { capacity = value; }
    }

    public TValue this[TKey index]
    {
      get { return source[index]; }
      set
      {
        source[index] = value;
        // Evicts whichever key the dictionary enumerates first, and only one per write, so
        // lowering Capacity shrinks the cache gradually over later writes.
        if (source.Count > capacity)
          foreach (TKey key in source.Keys)
          {
            source.Remove(key);
            return;
          }
      }
    }

    public bool Contains(TKey index)
    {
      return source.ContainsKey(index);
    }

    public void Break()
    {
      source.Clear();
    }


	}
}
