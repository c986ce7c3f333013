/*
 * Base for blocking results: once one is added, WorkListing.CanContinue turns false.
 */
using System;

namespace TORLATIX.Tools.WorkResult
{
    [Serializable]
    public abstract class ErrorResult : WorkResultBase
    {
        public override bool CanContinue
        {
            get
            {
                return false;
            }
        }
    }
}
