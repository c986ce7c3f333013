/*
 * Replaces every occurrence that a given MatchFinder locates, in a plain string or in a
 * ParamString<ResultChar>. Matches are applied from the last to the first. A replacement may carry
 * placeholders {0}, {1} and so on, which take the text of the match's group spans when the finder
 * supplies them. The result is kept in the public text field, so successive Replace calls build on
 * each other's output.
 */
using System;
using System.Collections.Generic;


namespace TORLATIX.Tools.Comparer
{
    public class StringMatchProcessor
    {

        public string text;
        MatchFinder finder;

        public StringMatchProcessor(string text, MatchFinder finder)
        {
            this.text = text;
            this.finder = finder;
        }

        public string Replace(string search, string replace)
        {
            FindResult found = finder.Find(search, text);
            if (found == null)
            {
                return text;
            }
            // Going backwards keeps each earlier match's start valid after later ones change the
            // length. Example with RegexMatchFinder: search "(\d+)-(\d+)", replace "{2}-{1}" and
            // text "1-23" give "23-1".
            found.Reverse();
            foreach (FindElement element in found)
            {
                string replacing = replace;
                if (element.Replacements != null)
                {
                    for (int i = 0; i < element.Replacements.Length; i++)
                    {
                        replacing = replacing.Replace("{" + i.ToString() + "}", text.Substring(element.Replacements[i].Start, element.Replacements[i].Length));
                    }
                }

                text = text.Remove(element.Start, element.Length).Insert(element.Start, replacing);
            }
            return text;
        }
    
    }

    public class ResultStringMatchProcessor
    {
        public ParamString<ResultChar> text;
        MatchFinder finder;

        public ResultStringMatchProcessor(ParamString<ResultChar> text, MatchFinder finder)
        {
            this.text = text;
            this.finder = finder;
        }

        public ParamString<ResultChar> Replace(string search, ParamString<ResultChar> replace)
        {
            // Matching runs on the string form of the text, while removal and insertion act on the
            // ParamString itself.
            FindResult found = finder.Find(search, (string)text);
            if (found == null)
            {
                return text;
            }
            found.Reverse();
            foreach (FindElement element in found)
            {
                ParamString<ResultChar> replacing = replace;
                if (element.Replacements != null)
                {
                    for (int i = 0; i < element.Replacements.Length; i++)
                    {
                        replacing = replacing.Replace("{" + i.ToString() + "}", text.Substring(element.Replacements[i].Start, element.Replacements[i].Length));
                    }
                }
                text = text.Remove(element.Start, element.Length).Insert(element.Start, replacing);
            }
            return text;
        }

    }

}
