using System;
using Microsoft.Win32;
using TORLATIX.Tools.Xml;

namespace TORLATIX.Tools.Settings
{
    /// <summary>Класс для работы с настройками на основе реестра. Обертки над командами Set и Get из класса ключа реестра</summary>
    public class RegistrySettings : SimpleParams
    {
        private RegistryKey key;

        /// <summary>Создает "свалку" для параметров для пользователя в следующей ветке - Software\\TORLATIX\\{section}. Все параметры записываются в HKEY_CURRENT_USER.</summary>
        /// <param name="section">имя ветки по отношению к Software\TORLATIX</param>
        public RegistrySettings(string section)
        {
            // CreateSubKey opens the key if it already exists and creates it otherwise, so
            // repeated construction with the same section reuses the same stored values.
            key = Registry.CurrentUser.CreateSubKey(@"Software\TORLATIX\" + section);
        }

        /// <summary> Обертка для RegistryKey.GetValue</summary>
        /// <param name="name"> имя параметра</param>
        /// <param name="def"> значение по умолчанию</param>
        /// <returns> значение параметра </returns>
        public override string Get(string name, string def)
        {
            // The cast throws InvalidCastException if the value was stored as binary by SetData; a
            // missing name returns def.
            return (string)key.GetValue(name, def); 
        }

        /// <summary>Проверка на наличие у данного хранилища параметра с заданным именем</summary>
        /// <param name="name"> имя параметра</param>
        /// <returns><c>true</c> если имя есть</returns>
        public override bool Has(string name)
        {
            // Any stored kind counts, including binary values written by SetData.
            return key.GetValue(name, null) != null;
        }

        /// <summary>Задает значение параметра</summary>
        /// <param name="name"> имя параметра</param>
        /// <param name="value"> значение параметра</param>
        /// <returns>Данный объект для выполнения set-цепочек</returns>
        public RegistrySettings Set(string name, object value)
        {
            // Every value, whatever its type, is written as a registry string. Returning this
            // allows chained Set calls.
            key.SetValue(name, value, RegistryValueKind.String);
            return this;
        }        

        /// <summary>
        /// Block values get no separate storage; they are plain string values.
        /// </summary>
        public RegistrySettings SetBlock(string name, string value)
        {
            return Set(name, value);
        }

        public RegistrySettings SetHuge(string name, string value)
        {
            return Set(name, value);
        }

        public RegistrySettings SetData(string name, byte[] value)
        {
            // Binary kind is what lets GetData cast the value back to byte[].
            key.SetValue(name, value, RegistryValueKind.Binary);
            return this;
        }

        public override string GetBlock(string name)
        {
            // Returns null when the name is absent.
            return Get(name, null);
        }

        public override string GetHuge(string name)
        {
            return Get(name, null);
        }

        public override byte[] GetData(string name)
        {
            // Null when absent; the cast throws if the value was stored as a string.
            return (byte[])key.GetValue(name, null);
        }

    }
}
