/*
 * Wraps a List<T> and asks overridable hooks before every change. Insert and Add consult
 * CanInsert, RemoveAt and Remove consult CanRemove, the index setter consults both, and Clear
 * consults CanClear. A refused change is skipped without an error, except in Remove, which reports
 * it by returning false. Reads and enumeration go straight to the inner list.
 */
using System;
using System.Collections.Generic;

namespace TORLATIX.Tools.Collections
{
    /// <summary>
    /// Список, каждое изменение которого предварительно согласуется с наследником
    /// (CanInsert, CanRemove, CanClear); false запрещает изменение
    /// </summary>
    [Serializable]
    public class ControlledList<T> : IList<T>
    {
        private List<T> source = new List<T>();

        protected virtual bool CanInsert(int index, T value)
        {
            return true;
        }

        protected virtual bool CanRemove(int index)
        {
            return true;
        }

        protected virtual bool CanClear()
        {
            return true;
        }

        public int IndexOf(T item)
        {
            return source.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            if (CanInsert(index, item))
                source.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            if (CanRemove(index))
                source.RemoveAt(index);
        }

        public T this[int index]
        {
            get { return source[index]; }
            set
            {
                // && short-circuits, so CanInsert, and any side effect it has, runs only after
                // CanRemove has allowed the replacement.
                if (CanRemove(index) && CanInsert(index, value))
                    source[index] = value;
            }
        }

        public void Add(T item)
        {
            // Appends through Insert, so CanInsert sees index equal to the current Count.
            Insert(source.Count, item);
        }

        public void Clear()
        {
            if (CanClear())
                source.Clear();
        }

        public bool Contains(T item)
        {
            return source.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            source.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return source.Count; }
        }

        public bool IsReadOnly
        {
            // Always false, even though a hook may refuse any particular change.
            get { return false; }
        }

        public bool Remove(T item)
        {
            int index = source.IndexOf(item);
            // Only the first equal item is considered.
            if (index < 0 || !CanRemove(index))
                return false;
            source.RemoveAt(index);
            return true;
        }

        public IEnumerator<T> GetEnumerator()
        {
            // This is the inner List<T> enumerator, so changing the list during a foreach throws
            // InvalidOperationException.
            return source.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return source.GetEnumerator();
        }

    }
}
