namespace TORLATIX.Tools.Collections
{
    using System;

    using TORLATIX.Tools.WorkResult;

    /// <summary>
    /// Коллекция разнообразных параметров различных устройств.
    /// </summary>
    public class ParametersCollection : IParametersCollection
    {
        /// <summary>Коллекция ассоциированных параметров, которая хранит значения данной коллекции.</summary>
        private AssocArray parent;

        /// <summary>Журнал всех проверок.</summary>
        private WorkListing listing = new WorkListing("load");

        /// <summary>Конструктор коллекции параметров (характеристик) обрабатываемого изображения.</summary>
        /// <param name="parent">Коллекция ассоциированных параметров, который описывает значения данной коллекции.</param>
        public ParametersCollection(AssocArray parent)
        {
            // Held by reference: Add and SetVal write straight into parent, and outside changes
            // are visible here.
            this.parent = parent;
        }

        /// <summary>Возвращает значение первого найденного атрибута с именем <code>name</code></summary>
        /// <param name="name">Имя искомого атрибута</param>
        /// <param name="def">Значение, который необходимо возвратить, если атрибут не найден.</param>
        /// <returns>Строковое значение атрибута <code>name</code>.</returns>
        public string Get(string name, string def)
        {
            // A present name with a null value returns null, not def.
            if (this.parent.Contains(name))
            {
                return this.parent.Value(name);
            }

            return def;
        }

        /// <summary>Возвращает первый найденный целый атрибут с именем <code>name</code>.</summary>
        /// <param name="name">Имя искомого атрибута.</param>
        /// <param name="def">Значение, который необходимо возвратить, если атрибут не найден.</param>
        /// <returns>Целочисленное значение атрибута <code>name</code>.</returns>
        public int Get(string name, int def)
        {
            int value;
            // Missing or unparsable values give def. For example, "12" gives 12, while "12.5" and
            // "abc" give def.
            if (this.parent.Contains(name) && int.TryParse(this.parent.Value(name), out value))
            {
                return value;
            }

            return def;
        }

        /// <summary>
        /// Проверяет, что атрибут с именем <code>name</code> задан и не пуст.
        /// </summary>
        /// <param name="name">Имя обязательного атрибута.</param>
        /// <param name="correctText">Корректное значение атрибута.</param>
        /// <returns>Была ли обнаружена ошибка.</returns>
        public bool AssertAttr(string name, string correctText)
        {
            // Returns true when an error was logged. A present but empty value is reported as
            // incorrect, an absent one as not found. correctText is used only in the message.
            if (string.IsNullOrEmpty(this.Get(name, (string)null)))
            {
                if (this.parent.Contains(name))
                {
                    this.listing.Apply(new IncorrectAttributeValueError(name, "Массив", string.Empty, correctText));
                }
                else
                {
                    this.listing.Apply(new AttributeNotFoundError(name, "Массив"));
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Проверяет возможные значения атрибута с именем <code>name</code>, были ли найдены значения, которые отличаются от корректного.
        /// </summary>
        /// <typeparam name="T">Тип перечисления со списком корректных значений атрибута <code>name</code>.</typeparam>
        /// <param name="name">Имя атрибута.</param>
        /// <param name="allowNull">Допустимо ли отсутствие атрибута.</param>
        /// <returns>Были ли значения найдены, которые отличаются от корректного.</returns>
        public bool AssertAttrEnum<T>(string name, bool allowNull)
        {
            // Checks against enum member names, so a numeric string such as "1" is rejected.
            return this.AssertAttrItems(name, allowNull, Enum.GetNames(typeof(T)));
        }

        /// <summary>
        /// Проверяет возможные значения атрибута с именем <code>name</code>, были ли найдены значения, которые отличаются от корректного.
        /// </summary>
        /// <param name="name">Имя атрибута.</param>
        /// <param name="allowNull">Допустимо ли отсутствие атрибута.</param>
        /// <param name="variants">Корректный набор значений атрибута.</param>
        /// <returns>Были ли значения найдены, которые отличаются от корректного.</returns>
        public bool AssertAttrList(string name, bool allowNull, params string[] variants)
        {
            return this.AssertAttrItems(name, allowNull, variants);
        }

        /// <summary>
        /// Проверяет возможные значения атрибута с именем <code>name</code>, были ли найдены значения, которые отличаются от корректного.
        /// </summary>
        /// <param name="name">Имя атрибута.</param>
        /// <param name="allowNull">Допустимо ли отсутствие атрибута.</param>
        /// <param name="variants">Корректный набор значений атрибута.</param>
        /// <returns>Были ли значения найдены, которые отличаются от корректного.</returns>
        public bool AssertAttrItems(string name, bool allowNull, string[] variants)
        {
            if (this.parent.Contains(name))
            {
                string value = this.Get(name, (string)null);
                // Works on a copy, so the caller's array, including a params array, is not
                // reordered.
                variants = (string[])variants.Clone();
                Array.Sort(variants, StringComparer.OrdinalIgnoreCase);
                // BinarySearch needs the array sorted with the same comparer. The comparison
                // ignores case, so "true" matches "True".
                if (Array.BinarySearch(variants, value, StringComparer.OrdinalIgnoreCase) >= 0)
                {
                    return false;
                }

                // Builds the allowed list for the message. For example, {"A","B"} gives "A, B".
                string correctValues = string.Empty;
                foreach (string v in variants)
                {
                    correctValues += v + ", ";
                }

                // Guards Substring when variants is empty, in which case the list stays empty.
                if (correctValues.Length >= 2)
                {
                    correctValues = correctValues.Substring(0, correctValues.Length - 2);
                }

                this.listing.Apply(new IncorrectAttributeValueError(name, "Массив", value, correctValues));
            }
            else
            {
                // Absence is an error only when allowNull is false.
                if (allowNull)
                {
                    return false;
                }

                this.listing.Apply(new AttributeNotFoundError(name, "Массив"));
            }

            // true means an error was logged for this attribute.
            return true;
        }

        /// <summary>
        /// Проверяет возможные значения атрибута с именем <code>name</code>, были ли найдены значения, которые отличаются от корректного.
        /// </summary>
        /// <param name="name">Имя атрибута.</param>
        /// <param name="allowNull">Допустимо ли отсутствие атрибута.</param>
        /// <returns>Были ли значения найдены, которые отличаются от корректного.</returns>
        public bool AssertAttrBool(string name, bool allowNull)
        {
            return this.AssertAttrList(name, allowNull, "True", "False");
        }

        /// <summary>
        /// Проверяет возможные значения атрибута с именем <code>name</code>, были ли найдены значения, которые отличаются от корректного.
        /// </summary>
        /// <param name="name">Имя атрибута.</param>
        /// <param name="minimum">Минимальное значение целочисленного атрибута <code>name</code>.</param>
        /// <param name="maximum">Максимальное значение целочисленного атрибута <code>name</code>.</param>
        /// <param name="allowNull">Допустимо ли отсутствие атрибута.</param>
        /// <returns>Были ли значения найдены, которые отличаются от корректного.</returns>
        public bool AssertAttrInt(string name, int minimum, int maximum, bool allowNull)
        {
            if (this.parent.Contains(name))
            {
                string value = this.Get(name, (string)null);
                int correct;

                // Bounds are inclusive. With minimum 1 and maximum 10, "10" passes, while "11" and
                // "abc" are errors.
                if (int.TryParse(value, out correct) && correct >= minimum && correct <= maximum)
                {
                    return false;
                }

                this.listing.Apply(new IncorrectAttributeValueError(name, "Массив", value, string.Format("Value between {0} and {1}", minimum, maximum)));
            }
            else
            {
                if (allowNull)
                {
                    return false;
                }

                this.listing.Apply(new AttributeNotFoundError(name, "Массив"));
            }

            return true;
        }

        /// <summary>Возвращает первый найденный expression-атрибут с именем <code>name</code>.</summary>
        /// <typeparam name="T">Тип атрибута (Enumeration).</typeparam>
        /// <param name="name">Имя искомого атрибута.</param>
        /// <param name="def">Значение, который необходимо возвратить, если атрибут не найден.</param>
        /// <returns>Enumeration-значение атрибута <code>name</code>.</returns>
        public T Get<T>(string name, T def)
        {
            // Whatever Get returns is cast to T. When conversion fails, def comes back unchanged.
            return (T)this.Get(name, typeof(T), def);
        }

        /// <summary>Возвращает первый найденный expression-форматированный атрибут с именем <code>name</code>.</summary>
        /// <param name="name">Имя искомого атрибута.</param>
        /// <param name="type">Enumeration-тип атрибута <code>name</code>.</param>
        /// <param name="def">Значение, который необходимо возвратить, если атрибут не найден.</param>
        /// <returns>Expression-форматированное значение атрибута <code>name</code>.</returns>
        public object Get(string name, Type type, object def)
        {
            if (this.parent.Contains(name))
            {
                try
                {
                    // Non-enum values use invariant culture, so "1.5" reads the same under any
                    // locale. Enum parsing ignores case. Any conversion failure is swallowed and
                    // def is returned.
                    if (!type.IsEnum) return Convert.ChangeType(this.parent.Value(name), type, System.Globalization.CultureInfo.InvariantCulture);
                    return Enum.Parse(type, this.parent.Value(name), true);
                }
                catch
                {
                }
            }

            return def;
        }

        /// <summary>Возвращает первый найденный boolean-атрибут с именем <code>name</code>.</summary>
        /// <param name="name">Имя искомого атрибута.</param>
        /// <param name="def">Значение, который необходимо возвратить, если атрибут не найден.</param>
        /// <returns>Boolean-значение атрибута <code>name</code>.</returns>
        public bool Get(string name, bool def)
        {
            bool value;
            // bool.TryParse ignores case, so "true" and "FALSE" both parse. Anything else gives
            // def.
            if (this.parent.Contains(name) && bool.TryParse(this.parent.Value(name), out value))
            {
                return value;
            }

            return def;
        }

        /// <summary>Добавляет атрибут с именем <code>name</code> и значением <code>value</code>.</summary>
        /// <param name="name">Имя нового атрибута.</param>
        /// <param name="value">Значение нового атрибута.</param>
        public void Add(string name, object value)
        {
            // A null value is stored as null, and the string Get then returns null instead of def.
            this.parent.Set(name, (value == null) ? null : value.ToString());
        }

        /// <summary>Возвращает первый найденный Guid-атрибут с именем <code>name</code>.</summary>
        /// <param name="name">Имя искомого атрибута.</param>
        /// <param name="def">Значение, который необходимо возвратить, если атрибут не найден.</param>
        /// <returns>Guid-значение атрибута <code>name</code>.</returns>
        public Guid Get(string name, Guid def)
        {
            if (!this.parent.Contains(name))
            {
                return def;
            }

            try
            {
                // Any format Guid's constructor accepts is valid. A malformed value falls back to
                // def.
                return new Guid(this.parent.Value(name));
            }
            catch
            {
                return def;
            }
        }

        /// <summary>Выбрасывает исключение, если был хотя бы один Error.</summary>
        public void ThrowOnErrors()
        {
            // Only the Assert methods log. The Get methods never add errors here.
            if (!this.listing.CanContinue)
            {
                throw new Exception(this.listing.GetListing());
            }
        }

        /// <summary> Вставка параметра в коллекцию </summary>
        /// <param name="name">имя параметра </param>
        /// <param name="value">значение параметра </param>
        public void SetVal(string name, object value)
        {
            this.parent.Set(name, (value == null) ? null : value.ToString());
        }
    }
}
