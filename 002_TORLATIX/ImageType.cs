using System.Runtime.InteropServices;

/// <summary>
/// Пространство имен библиотеки TORLATIX.PassportReaderSdk
/// </summary>
namespace TORLATIX.PassportReaderSdk
{
    /// <summary>
    /// Перечисление допустимых форматов поддерживаемых графических файлов
    /// </summary>
    [ComVisible(true)]
    public enum ImageType
    {
        /// <summary>
        /// Implicit values 0 to 3; COM clients pass these numbers, so keep the order.
        /// </summary>
        Jpeg,
        Tiff,
        Png,
        Bmp,
    }
}
