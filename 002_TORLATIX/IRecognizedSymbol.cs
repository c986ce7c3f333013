using System;
using System.Runtime.InteropServices;

/// <summary>
/// Пространство имен библиотеки TORLATIX.PassportReaderSdk
/// </summary>
namespace TORLATIX.PassportReaderSdk
{
    /// <summary>
    /// Интерфейс описателя распознанного символа
    /// </summary>
    [Guid("85c4c235-f5de-4851-b7e4-8f0a2fa19b67"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true)]
    public interface IRecognizedSymbol
    {
        /// <summary>
        /// Значение распознанного символа
        /// </summary>
        string Value { get; }
        /// <summary>
        /// Признак надежного распознавания символа
        /// </summary>
        bool Trusted { get; }
        /// <summary>
        /// Координаты символа на изображении
        /// </summary>
        int Left { get; }
        /// <summary>
        /// With Left these give the symbol's box. The right edge is Left + Width, e.g. 40 + 12 =
        /// 52.
        /// </summary>
        int Top { get; }
        int Width { get; }
        int Height { get; }
    }
}
