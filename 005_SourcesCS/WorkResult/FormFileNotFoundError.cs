/*
 * Error result reporting that a package's base file is missing; it stops processing like every
 * ErrorResult.
 */
using System;

namespace TORLATIX.Tools.WorkResult
{
    [Serializable]
    public class FormFileNotFoundError : ErrorResult
    {
        private string filename;
        public FormFileNotFoundError(string filename):base()
        {
            this.filename = filename;
        }

        #region WorkResultBase Members

        public override string ResultText
        {
            get
            {
                // The file name is inserted exactly as given.
                return "Базовый файл пакета " + filename + " не найден";
            }
        }

        #endregion
    }
}
