namespace TORLATIX.Tools.Collections
{
    /// <summary>
    /// Интерфейс для класса начальных параметров обрабатываемого документа. Набор пар ключ-значение для хранения свойств документа.
    /// </summary>
    public interface IAssocArray
    {
        /// <summary>Количество пар ключ-значение ассоциированного массива.</summary>
        int Count { get; }

        /// <summary>Возвращает имя атрибута по индексу.</summary>
        /// <param name="index">Индекс атрибута.</param>
        /// <returns>Имя атрибута по индексу.</returns>
        string Name(int index);

        /// <summary>Проверяет наличие атрибута по имени.</summary>
        /// <param name="name">Имя атрибута.</param>
        /// <returns>true - если атрибут найден, иначе false.</returns>
        bool Contains(string name);

        /// <summary>Возвращает значение атрибута по имени.</summary>
        /// <param name="name">Имя атрибута.</param>
        /// <returns>Значение атрибута.</returns>
        string Value(string name);

        /// <summary>
        /// Добавляет или обновляет атрибут.
        /// Если такое имя уже есть в коллекции, то обновляется соответствующий ему атрибут.
        /// Иначе добавляется новый атрибут.
        /// </summary>
        /// <param name="name">Имя атрибута.</param>
        /// <param name="value">Значение атрибута.</param>
        void Set(string name, string value);

        /// <summary>
        /// Удаляет атрибут.
        /// Если нет атрибута с таким именем, то выдаёт ошибку.
        /// </summary>
        /// <param name="name">Имя атрибута.</param>
        void Remove(string name);

        /// <summary>Удаляет все атрибуты.</summary>
        void Clear();
    }
}
