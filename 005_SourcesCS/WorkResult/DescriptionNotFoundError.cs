using System;

namespace TORLATIX.Tools.WorkResult
{
    /// <summary>
    /// Ошибка корректности папки с пакетом для работы (не найден файл описания пакета)
    /// </summary>
    [Serializable]
    public class DescriptionNotFoundError : ErrorResult
    {
        private string folder;
        /// <summary>
        /// Создает обект соответсвующего типа
        /// </summary>
        /// <param name="folder">имя папки с пакетом для рабаты</param>
        public DescriptionNotFoundError(string folder)
        {
            this.folder = folder;
        }
        #region WorkResultBase Members

        public override string ResultText
        {
            get
            {
                // The path is joined with a backslash, so a folder passed with a trailing
                // backslash shows a doubled separator.
                return @"Файл описания пакета "+folder+@"\batchdesc.xml не найден";
            }
        }

        #endregion
    }

       
}
