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

            string tmp = text.Clone() as string;
            if (ignoreCase)
                tmp = tmp.ToLower();
            FindResult FR = new FindResult();
            for (int i = 0; (i < tmp.Length) && (i >= 0) && (search.Length > 0); i += search.Length)
            {
                if (ignoreCase)
                    i = tmp.IndexOf(search.ToLower(), i);
                else
                    i = text.IndexOf(search, i);
                if (i < 0)
                    break;
                FR.Add(new FindElement(i, search.Length, null));
            }

            return FR;
        }
    }
}
