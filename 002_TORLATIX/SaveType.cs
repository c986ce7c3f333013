using System.Runtime.InteropServices;

/// <summary>
/// Пространство имен библиотеки TORLATIX.PassportReaderSdk
/// </summary>
namespace TORLATIX.PassportReaderSdk
{
    /// <summary>
    /// Перечисление способов сохранения данных
    /// </summary>
    [ComVisible(true)]
    public enum SaveType
    {
        /// <summary>
        /// Base64 is 0. Any other value makes SaveImage write a temporary file.
        /// </summary>
        Base64,
        File,
    }
}
