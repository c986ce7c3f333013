namespace TORLATIX.Tools.Collections
{
    using System.Collections.Generic;

    /// <summary>
    /// Called when the list is changed.
    /// </summary>
    /// <typeparam name="T">An object type.</typeparam>
    /// <param name="list">List.</param>
    /// <param name="type">Information about operation under list.</param>
    /// <param name="index">Changed item index.</param>
    /// <param name="item">Changed item.</param>
    public delegate void ListChangedDelegate<T>(IList<T> list, FastListChangedType type, int index, T item);
}
