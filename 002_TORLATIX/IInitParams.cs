using System;
using System.Runtime.InteropServices;

/// <summary>
/// Пространство имен библиотеки TORLATIX.PassportReaderSdk
/// </summary>
namespace TORLATIX.PassportReaderSdk
{
    /// <summary>
    /// Интерфейс свойств объекта инициализации для ActiveX объекта
    /// </summary>
    [Guid("704df5e2-eafc-4097-bc5a-bda752a35132"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true)]
    public interface IInitParams : IDisposable
    {
        /// <summary>
        ///  Get/Set Корневой путь к библиотекам FC
        /// </summary>
        [DispId(1)]
        string AppDataPath { get; set; }
        /// <summary>
        ///  Get/Set ID-проекта заказчика
        /// </summary>
        [DispId(2)]
        string CustomerProjectId { get; set; }
        /// <summary>
        ///  Get/Set Пароль от лицензии
        /// </summary>
        [DispId(3)]
        string LicensePassword { get; set; }
        /// <summary>
        ///  Get/Set Путь к лицензии
        /// </summary>
        [DispId(4)]
        string LicensePath { get; set; }
        /// <summary>
        ///  Get/Set Путь к ядру FC
        /// </summary>
        [DispId(5)]
        string FCEnginePath { get; set; }
        /// <summary>
        ///  Get/Set Путь к папке с шаблонами
        /// </summary>
        [DispId(6)]
        string TemplatesPath { get; set; }
    }
}
