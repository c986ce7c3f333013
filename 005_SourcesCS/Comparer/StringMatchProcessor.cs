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
            FindResult FR = finder.Find(search, text);
            if (FR == null)
            {
                return text;
            }
            FR.Reverse();
            foreach (FindElement FE in FR)
            {
                string replacing = replace;
                if (FE.Replacements != null)
                {
                    for (int i = 0; i < FE.Replacements.Length; i++)
                    {
                        replacing = replacing.Replace("{" + i.ToString() + "}", text.Substring(FE.Replacements[i].Start, FE.Replacements[i].Length));
                    }
                }

                text = text.Remove(FE.Start, FE.Length).Insert(FE.Start, replacing);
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
            FindResult FR = finder.Find(search, (string)text);
            if (FR == null)
            {
                return text;
            }
            FR.Reverse();
            foreach (FindElement FE in FR)
            {
                ParamString<ResultChar> replacing = replace;
                if (FE.Replacements != null)
                {
                    for (int i = 0; i < FE.Replacements.Length; i++)
                    {
                        replacing = replacing.Replace("{" + i.ToString() + "}", text.Substring(FE.Replacements[i].Start, FE.Replacements[i].Length));
                    }
                }
                text = text.Remove(FE.Start, FE.Length).Insert(FE.Start, replacing);
            }
            return text;
        }

    }

}
