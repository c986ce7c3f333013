/*
 * Wraps an inner List<It> behind IList<It> and forwards every call to it. Each mutating call
 * (Insert, RemoveAt, indexer set, Add, Clear, Remove) then raises ListChanged with the kind of
 * change, the position and the item. Reads go straight to the inner list and raise nothing. The
 * constructor looks up a property of It by name through reflection.
 */
using System;
using System.Collections.Generic;

namespace TORLATIX.Tools.Collections
{
    public class AIndexedList<Index, It> : IList<It>
    {
        /// <summary>
        /// Raised only after the inner list has changed, so handlers see the new contents; nothing
        /// is raised when no handler is attached.
        /// </summary>
        public event ListChangedDelegate<It> ListChanged;

        private System.Reflection.PropertyInfo indexProperty;

        private List<It> source = new List<It>();

        public AIndexedList(string propertyName)
        {
            // Type.GetProperty yields null when It has no public property with this name, and that
            // null is stored as is.
            this.indexProperty = typeof(It).GetProperty(propertyName);
        }


        public int IndexOf(It item)
        {
            return source.IndexOf(item);
        }

        public void Insert(int index, It item)
        {
            source.Insert(index, item);
            if (ListChanged != null)
            {
                ListChanged(this, FastListChangedType.Add, index, item);
            }
        }

        public void RemoveAt(int index)
        {
            source.RemoveAt(index);
            if (ListChanged != null)
            {
                // Reports the freed position but passes default(It) as the item, while Remove
                // passes the removed item.
                ListChanged(this, FastListChangedType.Remove, index, default(It));
            }
        }

        public It this[int index] 
        {
            get { return source[index];  }
            set 
            {
                source[index] = value;
                if (ListChanged != null)
                {
                    ListChanged(this, FastListChangedType.Replace, index, value);
                }
            }
        }

        public void Add(It item)
        {
            source.Add(item);
            if (ListChanged != null)
            {
                // The new item sits at the end, so its position is Count - 1 read after the add;
                // for a list that was empty this is 0.
                ListChanged(this, FastListChangedType.Add, source.Count - 1, item);
            }
        }

        public void Clear()
        {
            source.Clear();
            if (ListChanged != null)
            {
                // Clear reports -1 as the position and default(It) as the item, since no single
                // element is affected.
                ListChanged(this, FastListChangedType.Clear, -1, default(It));
            }
        }

        public bool Contains(It item)
        {
            return source.Contains(item);
        }

        public void CopyTo(It[] array, int arrayIndex)
        {
            source.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return source.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(It item)
        {
            int index = source.IndexOf(item);
            if (index < 0)
                return false;
            source.RemoveAt(index);
            if (ListChanged != null)
            {
                ListChanged(this, FastListChangedType.Remove, index, item);
            }
            return true;
        }

        public IEnumerator<It> GetEnumerator()
        {
            return source.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return source.GetEnumerator();
        }

    }
}
