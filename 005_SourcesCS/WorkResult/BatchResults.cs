/*
 * Serializable list that groups several WorkListing result lists.
 */
using System;
using System.Collections.Generic;

namespace TORLATIX.Tools.WorkResult
{
    [Serializable]
    public class BatchResults:List<WorkListing>
    {
        public BatchResults()
        {
        }
    }
}
