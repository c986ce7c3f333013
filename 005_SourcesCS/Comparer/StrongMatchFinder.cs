/*
 * Finds exact, non-overlapping occurrences of search in text, comparing in lower case when
 * ignoreCase is set; each hit is a FindElement with no group spans. A null text gives null, and an
 * empty search gives an empty result.
 */
using System;
using System.Collections.Generic;

namespace TORLATIX.Tools.Comparer
{
    public class StrongMatchFinder : MatchFinder
    {

        private bool ignoreCase;

        public StrongMatchFinder(bool ignoreCase)
        {
            this.ignoreCase = ignoreCase;
        }

        public override FindResult Find(string search, string text)
        {
            if (text == null)
            {
                return null;
            }

            string searched = text;
            if (ignoreCase)
                searched = searched.ToLower();
            FindResult result = new FindResult();
            // Advancing by search.Length means "aa" in "aaa" is found only at 0.
            for (int i = 0; (i < searched.Length) && (i >= 0) && (search.Length > 0); i += search.Length)
            {
                if (ignoreCase)
                    i = searched.IndexOf(search.ToLower(), i);
                else
                    i = text.IndexOf(search, i);
                if (i < 0)
                    break;
                result.Add(new FindElement(i, search.Length, null));
            }

            return result;
        }
    }
}
