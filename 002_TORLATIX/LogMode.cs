using System.Runtime.InteropServices;

namespace TORLATIX.PassportReaderSdk
{
    /// <summary>
    /// Режимы лога распознавания: каждый следующий пишет больше предыдущего
    /// </summary>
    [ComVisible(true)]
    public enum LogMode
    {
        /// <summary>
        /// Order matters: the engine compares levels with &gt;= LogAssert, so each mode must stay
        /// after the ones it extends.
        /// </summary>
        LogOff,
        LogErrors,
        LogWarnings,
        LogInfo,
        LogAssert,
    }
}
