/*
 * Error result for a package folder that does not exist; CanContinue is false.
 */
using System;

namespace TORLATIX.Tools.WorkResult
{
    /// <summary>
    /// Ошибка корректности папки с пакетом для работы
    /// </summary>
    [Serializable]
    public class FolderNotFoundError : ErrorResult
    {
        private string folder;

        public FolderNotFoundError(string folder)
            : base()
        {
            this.folder = folder;
        }

        #region WorkResultBase Members

        public override string ResultText
        {
            get
            {
                // A null folder leaves an empty place in the message, since string concatenation
                // treats null as empty.
                return "Папка "+folder+" не найдена";
            }
        }
        #endregion
    }
}
