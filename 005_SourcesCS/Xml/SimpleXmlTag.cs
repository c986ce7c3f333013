using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using TORLATIX.Tools.Collections;
using TORLATIX.Tools.WorkResult;
using System.IO;

namespace TORLATIX.Tools.Xml
{
    /// <summary> Представляет работу с неассоциативным контейнером typeless элементов (для работы с XML)</summary>
    public class SimpleXmlTag: SimpleParams, IParametersCollection
    {
        #region Базовые данные контейнера (XmlElement и список сообщений об ошибках)
        XmlElement source;        
        /// <summary> XmlElement, лежащий в основе контейнера</summary>
        public XmlElement Source
        {
            get { return source; }
            set { source = value; }
        }
        WorkListing listing;
        /// <summary> Список результатов работы (содержит описание ошибок)</summary>
        public WorkListing Listing
        {
            get { return listing; }
            set { listing = value; }
        }
        /// <summary> Возбуждает исключение, если в листинге есть ошибки </summary> 
        public void ThrowOnErrors()
        {
            // The exception message is the whole listing text.
            if (!listing.CanContinue)
                throw new Exception(listing.GetListing());
        }
        /// <summary> Создает элемент по XmlElement и WorkListing. Служебный конструктор. </summary>
        /// <param name="source">  XmlElement/</param>
        /// <param name="listing">  WorkListing</param>
        protected SimpleXmlTag(XmlElement source, WorkListing listing)
        {
            this.source = source;
            this.listing = listing;
        }
        /// <summary> Отдает имя XmlElement</summary>
        public string Name
        {
            get { return source.Name; }
        }
        /// <summary> Проверяет соответствие тэга ожидаемому. </summary>
        /// <param name="tag"> тэг для анализа - возможно очень простое приведение из Object с помощью as</param>
        /// <param name="name"> ожидаемое имя</param>
        /// <returns> true, если тэга нет или его имя не совпадает с ожидаемым</returns>
        static public bool Assert(SimpleXmlTag tag, string name)
        {            
            // True means the tag can't be used. A null tag returns true without logging; a wrong
            // name logs an error first.
            if (tag == null)      
                return true;
            if (tag.Name != name)
            {
                tag.Listing.Apply(new InternalError("попытка прочитать элемент типа " + tag.Name + " вместо " + name));
                return true;
            }
            return false;
        }
        /// <summary> Проверяет, что аттрибут присутствует и ненулевой.</summary>
        /// <param name="name"> имя аттрибута </param>
        /// <param name="correctText">  возможные значения </param>
        /// <returns> возвращает true, если аттрибута нет, или он null. Заболняет Listing для пользователя.</returns>
        public bool AssertAttr(string name, string correctText)
        {
            // An empty value counts like a missing one, but it is logged as an incorrect value
            // rather than as a missing attribute.
            if (string.IsNullOrEmpty(Get(name, null)))
            {
                if (source.HasAttribute(name))
                    listing.Apply(new IncorrectAttributeValueError(name, Name, "", correctText));
                else
                    listing.Apply(new AttributeNotFoundError(name, Name));
                return true;
            }
            return false;
        }

        /// <summary> Проверяет, что значение аттрибута входит в указанный Enum. </summary>
        /// <typeparam name="T"> Enum typeof</typeparam>
        /// <param name="name">  имя аттрибута </param>
        /// <param name="allowNull"> разрешить ли значения NULL</param>
        /// <returns> возвращает true, если аттрибута нет или он не соответствует значениям из Enum. Заболняет Listing для пользователя.</returns>
        public bool AssertAttrEnum<T>(string name, bool allowNull)
        {
            // Only enum member names pass, case-insensitively. Numeric values are rejected.
            return AssertAttrItems(name, allowNull, Enum.GetNames(typeof(T)));
        }

        /// <summary> Проверяет, что значение аттрибута входит в указанный набор. </summary>
        /// <param name="name">  имя аттрибута </param>
        /// <param name="allowNull"> разрешить ли значения NULL</param>
        /// <param name="variants">значения, которые может принимать аттрибут</param>
        /// <returns> возвращает true, если аттрибута нет или он не соответствует значениям из variants. Заболняет Listing для пользователя.</returns>
        public bool AssertAttrList(string name, bool allowNull, params string[] variants)
        {
            return AssertAttrItems(name, allowNull, variants);
        }

        /// <summary>Проверяет, что значение аттрибута входит в указанный набор.</summary>
        /// <param name="name">  имя аттрибута </param>
        /// <param name="allowNull">  разрешить ли значения NULL</param>
        /// <param name="variants">  значения, которые может принимать аттрибут</param>
        /// <returns>  возвращает true, если аттрибута нет или он не соответствует значениям из variants. Заболняет Listing для пользователя.</returns>
        public bool AssertAttrItems(string name, bool allowNull, string[] variants)
        {
            if (source.HasAttribute(name))
            {
                string value = Get(name, null);
                // Sorts a copy so the caller's array keeps its order. BinarySearch needs the same
                // case-insensitive comparer that was used for sorting.
                variants = (string[])variants.Clone();
                Array.Sort(variants, StringComparer.OrdinalIgnoreCase);
                if (Array.BinarySearch(variants, value, StringComparer.OrdinalIgnoreCase) >= 0)
                    return false;

                // The hint lists the variants in sorted order, e.g. "A, b, C".
                string helpText = "";
                foreach (string s in variants)
                    helpText += s + ", ";
                // Drops the trailing ", ".
                helpText = helpText.Substring(0, helpText.Length - 2);
                listing.Apply(new IncorrectAttributeValueError(name, Name, value, helpText));
            }
            else
            {
                // An absent attribute passes only when allowNull is set; otherwise it is logged as
                // missing.
                if (allowNull)
                    return false;
                else
                    listing.Apply(new AttributeNotFoundError(name, Name));
            }
            return true;
        }
        /// <summary> Проверяет, что значение аттрибута входит в то множество значений, которое отдает System.Boolean </summary>
        /// <param name="name"> имя аттрибута </param>
        /// <param name="allowNull"> разрешить ли значения NULL </param>
        /// <returns> возвращает true, если аттрибута нет или он не соответствует значениям из System.Boolean. Заболняет Listing для пользователя. </returns>
        public bool AssertAttrBool(string name, bool allowNull)
        {
            // Matching is case-insensitive, so both "true", as Set writes it, and "TRUE" pass.
            return AssertAttrList(name, allowNull, "True", "False");
        }

        public bool AssertAttrInt(string name, int minimum, int maximum, bool allowNull)
        {
            if (source.HasAttribute(name))
            {
                string value = Get(name, null);
                int result;
                // Both bounds are inclusive: with 1 and 10, "10" passes and "11" fails.
                if (int.TryParse(value, out result) && result >= minimum && result <= maximum)
                    return false;
                listing.Apply(new IncorrectAttributeValueError(name, Name, value, string.Format("Value between {0} and {1}", minimum, maximum)));
            }
            else
            {
                if (allowNull)
                    return false;
                listing.Apply(new AttributeNotFoundError(name, Name));
            }
            return true;
        }

        public void SetIncorrect(string name, string correctText)
        {
            // Logs the current attribute value, or null when it is absent, together with the
            // expected text.
            listing.Apply(new IncorrectAttributeValueError(name, Name, Get(name, null), correctText));
        }

        /// <summary> Проверяет, что дочерний тэг с указанным xpath существует.</summary>
        /// <param name="xpath">  Местоположение тэга внутри данного тэга</param>
        /// <returns> возвращает true, если не найден. Заболняет Listing для пользователя.</returns>
        public bool AssertTag(string xpath)
        {
            // The xpath is evaluated relative to this element.
            if (source.SelectNodes(xpath).Count <= 0)
            {
                listing.Apply(new TagNotFoundError(xpath, Name));
                return true;
            }
            return false;
        }

        /// <summary>Добавляет дочерний тэг</summary>
        /// <param name="name"> имя нового тэг</param>
        /// <returns> Новый тэг </returns>
        public SimpleXmlTag Add(string name)
        {
            // The new element belongs to the same document, and the returned tag shares this
            // listing.
            XmlElement element = source.OwnerDocument.CreateElement(name);
            source.AppendChild(element);
            return new SimpleXmlTag(element, listing);
        }
        /// <summary>Добавляет дочерний тэг с указанным внутренним текстом (для типовых значений)</summary>
        /// <param name="name"> имя нового тэг</param>
        /// <param name="value"> Внутренний текст нового тэга</param>
        /// <returns> Текущий тэг. Можно написать длинную цепочку type.Add("AutoZoom",opt.AutoZoom).Add("SaveVerification",opt.SaveVerification)... </returns>
        public SimpleXmlTag Add(string name, string value)
        {
            // Unlike SetBlock, this keeps an existing child of the same name, so repeated calls
            // add duplicates.
            XmlElement element = source.OwnerDocument.CreateElement(name);
            source.AppendChild(element);
            element.InnerText = value;
            return this;
        }

        /// <summary>Добавляет дочерний блочный тэг с указанным внутренним текстом (прежний тэг с тем же именем удаляется)</summary>
        /// <param name="name"> имя нового тэг</param>
        /// <param name="value"> Внутренний текст нового тэга</param>
        /// <returns> Текущий тэг. Можно написать длинную цепочку type.Add("AutoZoom",opt.AutoZoom).Add("SaveVerification",opt.SaveVerification)... </returns>
        public SimpleXmlTag SetBlock(string name, string value)
        {
            // The name is used as an XPath, and only the first matching child is removed.
            if (Contains(name))
                this[name].Delete();
            XmlElement element = source.OwnerDocument.CreateElement(name);
            element.InnerText = value;
            source.AppendChild(element);
            return this;
        }

        /// <summary>Добавляет дочерний huge тэг с указанным внутренним текстом (в виде CDATA)</summary>
        /// <param name="name"> имя нового тэг</param>
        /// <param name="value"> Внутренний текст нового тэга</param>
        /// <returns> Текущий тэг. Можно написать длинную цепочку type.Add("AutoZoom",opt.AutoZoom).Add("SaveVerification",opt.SaveVerification)... </returns>
        public SimpleXmlTag SetHuge(string name, string value)
        {
            if (Contains(name))
                this[name].Delete();
            XmlElement element = source.OwnerDocument.CreateElement(name);
            source.AppendChild(element);
            // Read back through GetHuge as InnerText, which gives the CDATA content.
            XmlCDataSection node = source.OwnerDocument.CreateCDataSection(value);
            element.AppendChild(node);
            return this;
        }

        /// <summary>Добавляет бинарные данные в виде тэга с указанным именем c значением Base64 внутри </summary>
        /// <param name="name">Имя тэга</param>
        /// <param name="value">Бинарные данные</param>
        /// <returns>Текущий тэг</returns>
        public SimpleXmlTag SetData(string name, byte[] value)
        {
            if (Contains(name))
                this[name].Delete();            
            XmlElement element = source.OwnerDocument.CreateElement(name);
            source.AppendChild(element);
            // Stored as Base64 inside CDATA; GetData decodes it.
            XmlCDataSection node = source.OwnerDocument.CreateCDataSection(Convert.ToBase64String(value));
            element.AppendChild(node);
            return this;
        }

        public override string GetBlock(string name)
        {
            // this[name] is null when nothing matches, so the child must exist for GetBlock,
            // GetHuge and GetData.
            return this[name].Get();
        }

        public override string GetHuge(string name)
        {
            return this[name].Get();
        }

        public override byte[] GetData(string name)
        {
            return Convert.FromBase64String(this[name].Get());
        }

        /// <summary>Добавление типовых данных (не блочных) (записывает аттрибут в текущий тэг) </summary>
        /// <param name="name">  Имя аттрибута</param>
        /// <param name="value">  значение аттрибута</param>
        /// <returns>  Текущий тэг. Можно писать длинную цепочку Set("name","value").Set("name2","value2").Set("name4","value4")...</returns>
        public SimpleXmlTag Set(string name, object value)
        {
            // Writes an attribute on this element, overwriting any existing one with the same
            // name.
            source.SetAttribute(name, toXmlString(value));
            return this;
        }

        public SimpleXmlTag Set(object value)
        {
            // Replaces all content of this element with the text.
            source.InnerText = toXmlString(value);
            return this;
        }

        private static string toXmlString(object value)
        {
            if (value == null)
                return null;

            // Bools are written in XML form as "true"/"false"; other values use their own
            // ToString().
            bool? b = value as bool?;
            if (b != null)
                return XmlConvert.ToString(b.Value);

            return value.ToString();
        }

        /// <summary>Доступ к дочерним тэгам по XPath</summary>
        public SimpleXmlTag this[string xquery]
        {
            get
            {
                // Only the first match counts, and only if it is an element. An attribute or text
                // match gives null.
                XmlElement element = source.SelectSingleNode(xquery) as XmlElement;
                if (element == null)
                    return null;
                return new SimpleXmlTag(element, listing);
            }
        }

        /// <summary>Доступ к набору нижележащих тэгов с указанным xpath</summary>
        /// <param name="xquery">xpath</param>
        /// <returns>Все тэги</returns>
        public SimpleXmlTagsList Items(string xquery)
        {
            XmlNodeList nodeList = source.SelectNodes(xquery);
            SimpleXmlTagsList items = new SimpleXmlTagsList();
            // Never returns null: no match gives an empty list.
            if (nodeList == null || (nodeList.Count == 0))
                return items;
           
                // Matches that are not elements are skipped.
                foreach (XmlNode node in nodeList)
                    if (node is XmlElement)
                        items.Add(new SimpleXmlTag(node as XmlElement, listing));
            
            return items;
        }

        /// <summary>Доступ к набору аттрибутов для тэгов, определяемых xpath</summary>
        /// <param name="xquery">xpath</param>
        /// <returns>все аттрибуты</returns>
        public List<string> Attrs(string xquery)
        {
            XmlNodeList nodeList = source.SelectNodes(xquery);
            List<string> items = new List<string>();
            if (nodeList == null || (nodeList.Count == 0))
                return items;
            
            // Only attribute nodes count, so the xpath must select attributes, e.g. "item/@id".
            foreach (XmlNode node in nodeList)
                if (node is XmlAttribute)
                    items.Add((node as XmlAttribute).Value);
           
            return items;
        }
        /// <summary>Получение InnerText</summary>
        /// <returns> InnerText </returns>
        public string Get()
        {
            return source.InnerText;
        }

        /// <summary>Поучает аттрибут с указанным именем текущего тэга</summary>
        /// <param name="name">Имя аттрибута</param>
        /// <param name="def">значение по умолчанию</param>
        /// <returns>аттрибут или def, если не найден </returns>
        public override string Get(string name, string def)
        {
            // An absent attribute gives def; a present but empty one gives "".
            if (source.HasAttribute(name))
                return source.GetAttribute(name);
            return def;
        }
        /// <summary> Создает новый тэг по указанному имени корневого элемента </summary>
        /// <param name="rootNodeName"> имя корневого элемента </param>
        /// <returns> новый тэг</returns>
        public static SimpleXmlTag Create(string rootNodeName)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement element = doc.CreateElement(rootNodeName);
            doc.AppendChild(element);
            // Each factory starts its own listing, and tags reached from the result share it.
            WorkListing listing = new WorkListing("Creating for " + rootNodeName);
            return new SimpleXmlTag(doc.DocumentElement, listing);
        }
        /// <summary> Создает новый тэг по описанию из строки (напр. XML с&lt;root&gt;)</summary>
        /// <param name="text"> строка</param>
        /// <returns> новый тэг</returns>
        public static SimpleXmlTag OpenString(string text)
        {
            XmlDocument doc = new XmlDocument();
            // Malformed text throws from LoadXml.
            doc.LoadXml(text);
            WorkListing listing = new WorkListing("Loading text");
            return new SimpleXmlTag(doc.DocumentElement, listing);
        }
        /// <summary> Создает новый тэг по описанию из файла </summary>
        /// <param name="filename"> имя файла</param>
        /// <returns>новый тэг</returns>
        public static SimpleXmlTag Load(string filename)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(filename);
            WorkListing listing = new WorkListing("Loading " + filename);
            return new SimpleXmlTag(doc.DocumentElement, listing);
        }
        /// <summary> Создает новый тэг по описанию из потока</summary>
        /// <param name="stream">поток произвольной длинны</param>
        /// <returns> новый тэг</returns>
        public static SimpleXmlTag Load(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            WorkListing listing = new WorkListing("Loading document");
            return new SimpleXmlTag(doc.DocumentElement, listing);
        }

        public string InnerXml
        {
            get { return source.InnerXml; }
        }

        public string InnerText
        {
            get { return source.InnerText; }
        }

        /// <summary> Загружает описание из файла или создает по умолчанию, если файла нет или он пуст </summary>
        /// <param name="filename"> имя файла</param>
        /// <param name="rootNodeName"> имя корневого элемента</param>
        /// <returns> новый тэг</returns>
        public static SimpleXmlTag Load(string filename, string rootNodeName)
        {
            XmlDocument doc = new XmlDocument();
            // A missing or zero-length file gives a fresh document with rootNodeName as the root.
            // A malformed non-empty file throws.
            if (File.Exists(filename) && new FileInfo(filename).Length > 0)
                doc.Load(filename);
            if (doc.DocumentElement == null)
                return SimpleXmlTag.Create(rootNodeName);
            WorkListing listing = new WorkListing("Loading w/c " + filename);
            return new SimpleXmlTag(doc.DocumentElement, listing);
        }

        /// <summary>Сохранение документа текущего тэга в файл.</summary>
        /// <param name="filename">  Имя файла</param>
        public void Save(string filename)
        {
            // Saves the whole owner document, not only this element.
            source.OwnerDocument.Save(filename);
        }

        /// <summary>Сохранение документа текущего тэга в файл с заданной кодировкой. Аргумент encoding определяет кодировку файла, который получится в результате записи</summary>
        /// <param name="filename">  Имя файла</param>
        /// <param name="encoding">  кодировка</param>
        public void Save(string filename, Encoding encoding)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = encoding;
            settings.Indent = true;
            // Disposing the writer flushes it and closes the file.
            using (XmlWriter writer = XmlWriter.Create(filename, settings))
            {
                source.OwnerDocument.Save(writer);
            }
        }

        public void Save(Stream stream, Encoding encoding)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = encoding;
            settings.Indent = true;
            // The stream stays open after the writer is disposed, because CloseOutput keeps its
            // default of false.
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                source.OwnerDocument.Save(writer);
            }
        }

        public void Save(Stream stream)
        {
            source.OwnerDocument.Save(stream);
        }

        public void Save(TextWriter writer)
        {
           source.OwnerDocument.Save(writer);            
        }

        public string Save()
        {
            return Save(Encoding.UTF8);
        }

        public string Save(Encoding encoding)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = encoding;
            settings.Indent = true;
            // The returned text is indented and has no XML declaration.
            settings.OmitXmlDeclaration = true;            
            StringBuilder builder = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(builder, settings))
            {
                source.OwnerDocument.Save(writer);
            }
            return builder.ToString();
        }

        /// <summary>Проверяет наличие дочернего тэга по указанному XPath</summary>
        /// <param name="xpath">xpath</param>
        /// <returns>true, если тэг найден</returns>
        public bool Contains(string xpath)
        {
            // Any node type counts, so an attribute xpath can return true even where the indexer
            // gives null.
            return source.SelectSingleNode(xpath) != null;
        }

        /// <summary>Проверяет наличие указанного аттрибута</summary>
        /// <param name="attributeName">имя аттрибута</param>
        /// <returns>true, если аттрибут есть (он может быть пустой!)</returns>
        public override bool Has(string attributeName)
        {
            // Looks only at attributes of this element, not at child tags.
            return source.HasAttribute(attributeName);
        }

       

        /// <summary> Представляет текущий тэг в виде тэга</summary>
        /// <returns>  тэг и все его содержимое</returns>
        public override string ToString()
        {
            // Covers only this element and its content; ToString(true) covers the whole document.
            return source.OuterXml;
        }

        public string ToString(bool allDocument)
        {
            if (!allDocument)
                return ToString();
            // Writes the whole document, including content outside this element.
            StringWriter writer = new StringWriter();
            source.OwnerDocument.Save(writer);
            return writer.ToString();
        }

        

        public SimpleXmlTag Parent()
        {
            // The root element's parent is the document, not an element, so this returns null at
            // the root.
            XmlElement parent = source.ParentNode as XmlElement;
            return parent == null ? null : new SimpleXmlTag(parent, listing);
        }

        /// <summary>
        /// Same as Set, but without chaining.
        /// </summary>
        public void SetVal(string name, object value)
        {
            Set(name, value);
        }

        public void Delete()
        {
            // Detaches this element from its parent; this object still refers to it.
            source.ParentNode.RemoveChild(source);
        }

        public string OuterXml()
        {
            return source.OuterXml;
        }
        #endregion
    }
}
