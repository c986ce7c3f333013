using System;
using System.Collections.Generic;
using TORLATIX.Tools.Xml;

namespace TORLATIX.Tools.Collections
{
    /// <summary>
    /// Хранение пар имя-значение
    /// </summary>
    public class AssocArray : SortedList<string, string>, IAssocArray
    {
        /// <summary>
        /// Создание пустого списка пар имя-значение
        /// </summary>
        public AssocArray()
        {
        }

        /// <summary>
        /// Создание списка пар имя-значение на основе данных загруженных
        /// из XML-тэга
        /// </summary>
        /// <param name="tag">XML-тэг, хранящий данные списка
        /// пар имя-значение</param>
        public AssocArray(SimpleXmlTag tag)
        {
            foreach (SimpleXmlTag itemTag in tag.Items("item"))
            {
                itemTag.AssertAttr("name", "Имя элемента");
                // A repeated name overwrites the earlier item, so the last value wins.
                Set(itemTag.Get("name", null), itemTag.Get());
            }
        }

        /// <summary>
        /// Сохранение списка пар имя-значение в указанный XML-тэг
        /// </summary>
        /// <param name="tag">XML-тэг для сохранения элементов списка
        /// </param>
        public void Save(SimpleXmlTag tag)
        {
            // Items are written in sorted key order, which can differ from the order they were
            // loaded in.
            for (int i = 0; i < Count; i++)
            {
                SimpleXmlTag item = tag.Add("item");
                item.Set("name", Name(i));
                item.Set(Value(Name(i)));
            }
        }

        /// <summary>
        /// Имя элемента по его номеру
        /// </summary>
        /// <param name="index">Номер (индекс) искомого элемента</param>
        public String Name(int index)
        {
            // index runs from 0 to Count - 1 in sorted key order.
            return Keys[index];
        }

        public bool Contains(string name)
        {
            return ContainsKey(name);
        }

        public string Value(string name)
        {
            // Throws KeyNotFoundException for an absent name. Check Contains first.
            return this[name];
        }

        public void Set(string name, string value)
        {
            this[name] = value;
        }

        public void Remove(string name)
        {
            // Removing an absent name does nothing.
            base.Remove(name);
        }
    }

    class ControlledDebugView
    {
        #region Fields

        private System.Collections.ICollection source;

        #endregion

        #region Construction

        public ControlledDebugView(System.Collections.ICollection source)
        {
            this.source = source;
        }

        #endregion

        #region Properties

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        public object[] Keys
        {
            // Copies the collection into an array. RootHidden makes the debugger show the elements
            // directly, without a wrapper node.
            get { object[] retVal = new object[source.Count]; int i = 0;
            foreach (object o in source) { retVal[i] = o; i++; } return retVal; }
        }

        #endregion
    }
}
