/*
 * Error result for an unexpected internal failure, carrying a text, an exception, or both.
 */
using System;

namespace TORLATIX.Tools.WorkResult
{
    ///<summary>Внутренняя ошибка программы. Экстренный случай.</summary>
    [Serializable]
    public class InternalError : ErrorResult
    {
        private Exception e;
        private string text;
        public InternalError(string text)
        {
            this.text = text;
            e = null;
        }
        public InternalError(Exception e)
        {
            text = null;
            this.e = e;
        }
        public InternalError(string text, Exception e)
        {
            this.text = text;
            this.e = e;
        }
        #region WorkResultBase Members

        public override string ResultText
        {
            get
            {
                // The fixed prefix comes first, then ": -" and the text if not empty, then ": - "
                // with the exception type name directly followed by its message; with neither,
                // only the prefix remains.
                string result = "Внутренняя ошибка программы";
                if (!string.IsNullOrEmpty(text))
                    result += ": -" + text;
                if (e != null)
                    result += ": - " + e.GetType().ToString() + e.Message;
                return result;
            }
        }
        #endregion
    }
}
