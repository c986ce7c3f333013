/*
 * Base for non-blocking results: CanContinue is true, so they never stop a WorkListing.
 */
using System;

namespace TORLATIX.Tools.WorkResult
{
    [Serializable]
    public abstract class WarningResult : WorkResultBase
    {
        public override bool CanContinue
        {
            get
            {
                return true;
            }
        }
    }
}
