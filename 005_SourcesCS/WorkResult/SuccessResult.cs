/*
 * Successful result: its text is whatever the caller passed, and CanContinue is true, so it never
 * blocks a WorkListing.
 */
using System;

namespace TORLATIX.Tools.WorkResult
{
    /// <summary>Успешное действие, можно продолжать выполнение следующего</summary>
    [Serializable]
    public class SuccessResult : WorkResultBase
    {
        private string resultString;
        public SuccessResult(string text)
        {
            this.resultString = text;
        }
        #region WorkResultBase Members

        public override string ResultText
        {
            get
            {
                // May be null, in which case GetListing adds just a line break for it.
                return resultString;
            }
        }

        public override bool CanContinue
        {
            get
            {
                return true;
            }
        }

        #endregion
    }
}
