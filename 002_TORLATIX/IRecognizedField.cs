using System;
using System.Runtime.InteropServices;

/// <summary>
/// Пространство имен библиотеки TORLATIX.PassportReaderSdk
/// </summary>
namespace TORLATIX.PassportReaderSdk
{
    /// <summary>
    /// Интерфейс поля в коллекции распознанных полей
    /// </summary>
    [Guid("e64da2cd-63e2-47cf-b2fa-821359a205d1"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true)]
    public interface IRecognizedField
    {
        /// <summary>
        /// Имя поля в шаблоне
        /// </summary>
        string Id { get; }
        /// <summary>
        /// Название поля. Если отличается от id
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Уровень качества распознавания поля. От 0 до 100
        /// </summary>
        int Quality { get; }
        /// <summary>
        /// Найдено ли поле на изображении
        /// </summary>
        bool IsFound { get; }
        /// <summary>
        /// Содержит ли поле графическую информацию
        /// </summary>
        bool IsImage { get; }
        /// <summary>
        /// Координаты границ поля
        /// </summary>
        int Left { get; }
        /// <summary>
        /// With Left these form the field rectangle. For image fields the implementation crops the
        /// document bitmap at exactly this rectangle.
        /// </summary>
        int Top { get; }
        int Width { get; }
        int Height { get; }
        #region Строковые данные
        /// <summary>
        /// Длинна распознанной строки
        /// </summary>
        int Length { get; }
        /// <summary>
        /// Get/Set Значение распознанной строки
        /// </summary>
        string Value { get; set; }
        /// <summary>
        /// Данные по одному символу распознанной строки
        /// </summary>
        /// <param name="index">Номер элемента 0..(Length-1)</param>
        /// <returns>Элемент содержит информацию о качестве распознавания символа</returns>
        IRecognizedSymbol Symbol(int index);
        #endregion
        #region Методы для работы с изображениями
        /// <summary>
        /// Сохранить изображение в файл
        /// Если поле не является графическим то будет исключение
        /// </summary>
        /// <param name="filename">Файл в который можно положить изображение</param>
        /// <param name="type">Формат изображения</param>
        void SaveTo(string filename, ImageType type);

        /// <summary>
        /// Сохранить изображение во временный файл
        /// Если поле не является графическим то будет исключение
        /// </summary>
        /// <param name="type">Формат изображения</param>
        /// <returns>Имя временного файла</returns>
        string SaveTemp(ImageType type);

        /// <summary>
        /// Получить изображение в виде строки
        /// Если поле не является графическим то будет исключение
        /// </summary>
        /// <param name="type">Формат изображения</param>
        /// <returns>Графическая строка в формате Base64</returns>
        string GetBase64(ImageType type);
        #endregion

        /// <summary>
        /// Reflects the template field's Auxiliary flag, not anything found on the image.
        /// </summary>
        bool IsAuxiliary { get; }
        /// <summary>
        /// IsImage and IsBinary test the same field type, so at most one of them is true. Binary
        /// values are serialized as Base64 of the ASCII bytes of Value.
        /// </summary>
        bool IsBinary { get; }

        /// <summary>
        /// Not exported to COM, because Bitmap is a .NET type. In the implementation it is null for
        /// every non-image field.
        /// </summary>
        [ComVisible(false)]
        System.Drawing.Bitmap Image { get; }
    }
}
