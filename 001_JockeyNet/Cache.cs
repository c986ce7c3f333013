using System.Collections.Generic;
#if !CompactFramework
#endif

namespace TORLATIX.Objects
{
	public class Cache<TKey, TValue> {
    Dictionary<TKey, TValue> source = new Dictionary<TKey, TValue>();
    int campacity = 50;

    public Cache(int campacity)
    {
      this.campacity = campacity;
    }

    public int Campacity
    {
      get { return campacity; }
      set { campacity = value; }
    }

    public TValue this[TKey index]
    {
      get { return source[index]; }
      set
      {
        source[index] = value;
        if (source.Count > campacity)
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
