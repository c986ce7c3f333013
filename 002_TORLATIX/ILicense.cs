using System;
using System.Runtime.InteropServices;

namespace TORLATIX.PassportReaderSdk
{
    /// <summary>
    /// Dual interface: scripting clients call members by name and early-bound clients through the
    /// vtable. Member order is part of that vtable, so new members go only at the end.
    /// </summary>
    [Guid("eb6e82e7-a5dc-4a24-943b-ff0dcd3144ff"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true)]
    public interface ILicense
    {
        /// <summary>
        /// Возвращает лицензионный серийный номер
        /// </summary>
        string SerialNumber { get; }

        /// <summary>
        /// Проверяет активирована ли лицензионный серийный номер
        /// </summary>
        /// <returns>Возвращает true, если ключ активирован</returns>
        bool IsActivated { get; }

        /// <summary>
        /// Возвращает количество оставшихся распознований
        /// </summary>
        int RemainingUnits { get; }

        /// <summary>
        /// Возвращает количество разрешенных ядер
        /// </summary>
        int AllowedCoresCount { get; }

        /// <summary>
        /// Получает срок действия лицензионного ключа
        /// </summary>
        /// <param name="year">Год</param>
        /// <param name="month">Месяц</param>
        /// <param name="day">День</param>
        /// <returns>Возвращает true, если работает бессрочно</returns>
        bool ExpirationDate(out int year, out int month, out int day);
    }
}
