using System;
using System.Runtime.InteropServices;

/// <summary>
/// Пространство имен библиотеки TORLATIX.PassportReaderSdk
/// </summary>
namespace TORLATIX.PassportReaderSdk
{
    /// <summary>
    /// Интерфейс коллекции строк
    /// </summary>
    [Guid("f1b56742-0c36-4b39-8867-8e7fc8242264"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true)]
    public interface IStringsArray
    {
        /// <summary>
        /// Количество строк в коллекции
        /// </summary>
        int Count { get; }
        /// <summary>
        /// Возвращает строку по номеру в коллекции
        /// </summary>
        /// <param name="index">Порядковый номер элемента в коллекции</param>
        /// <returns>Строка элемента коллекции</returns>
        string Name(int index);
        /// <summary>
        /// Возвращает строку по имени в коллекции
        /// </summary>
        /// <param name="name">Имя элемента в коллекции</param>
        /// <returns>Строка элемента</returns>
        string Value(string name);
        /// <summary>
        /// Добавляет или заменяет элемент в коллекции
        /// </summary>
        /// <param name="name">Имя добавляемого элемента</param>
        /// <param name="value">Строка добавляемого элемента</param>
        void Set(string name, string value);
        /// <summary>
        /// Удаляет элемент с заданным именем из коллекции
        /// </summary>
        /// <param name="name">Имя удаляемого элемента</param>
        void Remove(string name);
        /// <summary>
        /// Проверяет наличие элемента с заданным именем в коллекции
        /// </summary>
        /// <param name="name">Имя элемента</param>
        /// <returns></returns>
        bool Contains(string name);
        /// <summary>
        /// Очищает коллекцию строк
        /// </summary>
        void Clear();
    }
}
