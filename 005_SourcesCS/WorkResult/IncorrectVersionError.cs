/*
 * Error result saying a template package with this name and version is already installed.
 */
using System;

namespace TORLATIX.Tools.WorkResult
{
    /// <summary> Ошибка - НЕКОРРЕКТНАЯ версия </summary>
    [Serializable]
    public class IncorrectVersionError : ErrorResult
    {
        private string name;
        private VersionInfo version;
        public IncorrectVersionError(string name, VersionInfo version)
            : base()
        {
            this.name = name;
            this.version = version;
        }

        #region WorkResultBase Members

        public override string ResultText
        {
            get
            {
                // The version is written through its ToString; name fills the first place.
                return string.Format("Версия пакета шаблонов {0} - {1} уже присутствует в системе",name,version);
            }
        }
        #endregion
    }
}
