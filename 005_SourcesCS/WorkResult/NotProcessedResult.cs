/*
 * Warning that an action was skipped for a given reason; as a WarningResult it lets work continue.
 */
using System;

namespace TORLATIX.Tools.WorkResult
{
    [Serializable]
    public class NotProcessedResult : WarningResult     
       {
        private string reason;
        public NotProcessedResult(string reason)
        {
            this.reason = reason;
        }

        #region WorkResultBase Members

        public override string ResultText
        {
            get
            {
                // The reason follows the fixed prefix unchanged; a null reason leaves the place
                // empty.
                return string.Format("Действие не выполнено по причине: {0}",reason);
            }
        }

        #endregion
    }
}
