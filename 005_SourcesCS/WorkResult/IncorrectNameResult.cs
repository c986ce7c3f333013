/*
 * Error result saying a named parameter is wrong for a given reason.
 */
using System;

namespace TORLATIX.Tools.WorkResult
{
    [Serializable]
    public class IncorrectNameResult:ErrorResult
    {
        private string param;
        private string reason;
        public IncorrectNameResult(string param, string reason)
        {
            this.param = param;
            this.reason = reason;
        }

        #region WorkResultBase Members

        public override string ResultText
        {
            get
            {
                // The fixed word, the parameter and the reason are joined with single spaces, so
                // the reason text completes the sentence.
                return string.Format("Параметр {0} {1}", param, reason);
            }
        }

        #endregion
    }
}
