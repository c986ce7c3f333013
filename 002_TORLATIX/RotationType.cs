using System.Runtime.InteropServices;

/// <summary>
/// Пространство имен библиотеки TORLATIX.PassportReaderSdk
/// </summary>
namespace TORLATIX.PassportReaderSdk
{
    /// <summary>
    /// Перечисление типов поворота
    /// </summary>
    [ComVisible(true)]
    public enum RotationType
    {
        /// <summary>
        /// Implicit values 0 to 3 in this order are what COM clients see; keep them stable.
        /// </summary>
        NoRotation, // не повернут
        Clockwise, // по часовой стрелке
        UpsideDown, // на 180 градусов
        CounterClockwise, // против часовой стрелки
    }
}
