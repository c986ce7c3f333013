using System;

namespace TORLATIX.Tools.WorkResult
{
    /// <summary>
    /// Результат - устоявшийся набор ошибок или сообщений об успешности для типиерованного возврата пользователю
    /// </summary>
    [Serializable]
    public abstract class WorkResultBase
    {
        /// <summary>
        /// ResultText is the message shown to the user. CanContinue decides whether
        /// WorkListing.CanContinue lets work go on.
        /// </summary>
        public abstract string ResultText
        {
            get;
        }
        public abstract bool CanContinue
        {
            get;
        }
    }
}
