namespace TORLATIX.Tools.Collections
{
    using System;

    /// <summary>
    /// Интерфейс, которому должны удовлетворять коллекции с разнообразными параметрами различных устройств.
    /// </summary> 
    public interface IParametersCollection
    {
        /// <summary>Возвращает первый найденный строковый атрибут с именем <code>name</code>.</summary>
        /// <param name="name">Имя искомого атрибута.</param>
        /// <param name="def">Значение, который необходимо возвратить, если атрибут не найден.</param>
        /// <returns>Строковое значение атрибута <code>name</code>.</returns>
        string Get(string name, string def);

        /// <summary>Возвращает первый найденный целый атрибут с именем <code>name</code>.</summary>
        /// <param name="name">Имя искомого атрибута.</param>
        /// <param name="def">Значение, который необходимо возвратить, если атрибут не найден.</param>
        /// <returns>Целочисленное значение атрибута <code>name</code>.</returns>
        int Get(string name, int def);

        /// <summary>Возвращает первый найденный expression-форматированный атрибут с именем <code>name</code>.</summary>
        /// <param name="name">Имя искомого атрибута.</param>
        /// <param name="type">Enumeration-тип этого атрибута.</param>
        /// <param name="def">Значение, который необходимо возвратить, если атрибут не найден.</param>
        /// <returns>Expression-форматированное значение атрибута <code>name</code>.</returns>
        object Get(string name, Type type, object def);

        /// <summary>Возвращает первый найденный expression-атрибут с именем <code>name</code>.</summary>
        /// <typeparam name="T">Тип атрибута (Enumeration).</typeparam>
        /// <param name="name">Имя искомого атрибута.</param>
        /// <param name="def">Значение, который необходимо возвратить, если атрибут не найден.</param>
        /// <returns>Enumeration-значение атрибута <code>name</code>.</returns>
        T Get<T>(string name, T def);

        /// <summary>Возвращает первый найденный boolean-атрибут с именем <code>name</code>.</summary>
        /// <param name="name">Имя искомого атрибута.</param>
        /// <param name="def">Значение, который необходимо возвратить, если атрибут не найден.</param>
        /// <returns>Boolean-значение атрибута <code>name</code>.</returns>
        bool Get(string name, bool def);

        /// <summary>Добавляет новый параметр</summary>
        /// <param name="name">имя нового параметра</param>
        /// <param name="value">значение нового параметра</param>
        void SetVal(string name, object value);

        /// <summary>Возвращает первый найденный Guid-атрибут с именем <code>name</code>.</summary>
        /// <param name="name">Имя искомого атрибута.</param>
        /// <param name="def">Значение, который необходимо возвратить, если атрибут не найден.</param>
        /// <returns>Guid-значение атрибута <code>name</code>.</returns>
        Guid Get(string name, Guid def);

        /// <summary>
        /// Проверяет наличие валидных параметров.
        /// </summary>
        void ThrowOnErrors();

        /// <summary>
        /// Проверяет наличие не пустого параметра
        /// </summary>
        /// <param name="name">
        /// Имя проверяемого параметра
        /// </param>
        /// <param name="correctText">
        /// Правильное значение ошибки:
        /// ошибка времени разработки метода,
        /// требуется проверять 1 раз.
        /// </param>
        /// <returns>
        /// Была ли обнаружена ошибка.
        /// </returns>
        bool AssertAttr(string name, string correctText);

        /// <summary>
        /// Проверяет наличие списка значений, В качестве параметра используется список.
        /// </summary>
        /// <typeparam name="T">
        /// Тип список параметров
        /// </typeparam>
        /// <param name="name">
        /// Имя параметра
        /// </param>
        /// <param name="allowNull">
        /// Допустимо ли отсутствие параметра
        /// </param>
        /// <returns>
        /// Была ли обнаружена ошибка.
        /// </returns>
        bool AssertAttrEnum<T>(string name, bool allowNull);

        /// <summary>
        /// Проверка для одного параметра, из списка значении
        /// </summary>
        /// <param name="name">
        /// Имя параметра
        /// </param>
        /// <param name="allowNull">
        /// Допустимо ли отсутствие параметра
        /// </param>
        /// <param name="variants">
        /// Доступные параматры
        /// </param>    
        /// <returns>
        /// Была ли обнаружена ошибка.
        /// </returns>
        bool AssertAttrList(string name, bool allowNull, params string[] variants);

        /// <summary>
        /// Проверка для одного параметра, из списка значении
        /// </summary>
        /// <param name="name">
        /// Имя параметра
        /// </param>
        /// <param name="allowNull">
        /// Допустимо ли отсутствие параметра
        /// </param>
        /// <param name="variants">
        /// Доступные параматры
        /// </param>    
        /// <returns>
        /// Была ли обнаружена ошибка.
        /// </returns>
        bool AssertAttrItems(string name, bool allowNull, string[] variants);

        /// <summary>
        /// Проверяет наличие boolean - параметра.
        /// </summary>
        /// <param name="name">
        /// Имя параметра
        /// </param>
        /// <param name="allowNull">
        /// Допустимо ли отсутствие параметра
        /// </param>
        /// <returns>
        /// Была ли обнаружена ошибка.
        /// </returns>
        bool AssertAttrBool(string name, bool allowNull);

        /// <summary>
        /// Проверка наличия целочисленного параметра.
        /// </summary>
        /// <param name="name">
        /// Имя параметра
        /// </param>
        /// <param name="minimum">
        /// Минимальное значение параметра
        /// </param>
        /// <param name="maximum">
        /// Максимальное значение параметра
        /// </param>
        /// <param name="allowNull">
        /// Допустимо ли отстуствие параметра
        /// </param>
        /// <returns>
        /// Была ли обнаружена ошибка.
        /// </returns>
        bool AssertAttrInt(string name, int minimum, int maximum, bool allowNull);
    }
}
