/*
 * Treats search as a regular expression, case-insensitive when asked. It reports every match
 * together with the position and length of each of its groups, group 0 being the whole match. A
 * null text gives null.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace TORLATIX.Tools.Comparer
{
    public class RegexMatchFinder : MatchFinder 
    {

        private bool ignoreCase;

        public RegexMatchFinder(bool ignoreCase)
        {
            this.ignoreCase = ignoreCase;
        }

        public override FindResult Find(string search, string text)
        {
            if (text == null)
            {
                return null;
            }
            Regex regex = new Regex(search, ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
            MatchCollection matches = regex.Matches(text);
            FindResult result = new FindResult();
            foreach (Match match in matches)
            {
                // These group spans are what StringMatchProcessor uses to fill {0}, {1} and so on
                // in a replacement.
                Interval[] intervals = new Interval[match.Groups.Count];
                for (int i = 0; i < match.Groups.Count; i++)
                {
                    intervals[i] = new Interval(match.Groups[i].Index, match.Groups[i].Length);
                }
                result.Add(new FindElement(match.Index, match.Length, intervals));
            }
            return result;
        }

    }
}
