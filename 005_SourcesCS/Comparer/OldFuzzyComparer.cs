/*
 * Holds the match record types and a set of static comparison and replacement helpers. FindElement
 * describes one found span with optional group spans, and FindResult is a plain list of them.
 * OldFuzzyComparer computes a weighted edit distance between two strings and finds approximate
 * occurrences of one string in another as Interval values. It also replaces either those
 * approximate occurrences or exact ones in a ParamString<ResultChar>, working from the last
 * occurrence back to the first.
 */
using System;
using System.Collections.Generic;

namespace TORLATIX.Tools.Comparer
{
    public class FindElement
    {
        int start;
        int length;
        Interval[] replacements;

        public FindElement(int start, int length, Interval[] replacements)
        {
            this.start = start;
            this.length = length;
            this.replacements = replacements;
        }

        public int Start
        {
            get { return start; }
            set { start = value; }
        }

        public int Length
        {
            get { return length; }
            set { length = value; }
        }

        /// <summary>
        /// End is the index just past the span; setting it keeps Start and changes Length, so with
        /// Start 3 and Length 4 End is 7, and setting End to 10 makes Length 7.
        /// </summary>
        public int End
        {
            get { return Start + Length; }
            set { Length = value - Start; }
        }

        public Interval[] Replacements
        {
            get { return replacements; }
            set { replacements = value; }
        }

    }

    public class FindResult : List<FindElement>
    {

    }

    public class OldFuzzyComparer
    {
        /// <summary>
        /// Costs used by Compare: inserting, deleting or changing a character costs 10, a pair
        /// differing only by case costs 1, and an identical pair costs Space_Trans, which is 0.
        /// </summary>
        public const byte Del_Trans = 10;
        public const byte Change_Trans = 10;
        public const byte Ins_Trans = 10;
        public const byte Space_Trans = 0;
        public const byte Case_Trans = 1;

        /// <summary>
        /// Returns the cheapest weighted cost of turning strx into stry. Example: "Abc" against
        /// "abc" costs 1, and against "abd" costs 1 + 10 = 11.
        /// </summary>
        public static int Compare(string strx, string stry)
        {
            // проверка на null и empty
            if ((string.IsNullOrEmpty(strx)) || (string.IsNullOrEmpty(stry)))
                return Math.Max(strx == null ? 0 : strx.Length, stry == null ? 0 : stry.Length) * Del_Trans;

            // d[i, j] is the cost of turning the first i characters of strx into the first j
            // characters of stry.
            int[,] d = new int[strx.Length + 1, stry.Length + 1];

            // заполняем первую строку и первый столбец
            for (int i = 0; i < (strx.Length + 1); i++)
                d[i, 0] = Del_Trans * i; // замена на пустой символ

            for (int i = 0; i < (stry.Length + 1); i++)
                d[0, i] = Ins_Trans * i; // замена на пустой символ

            // заполняем матрицу
            for (int i = 1; i < (strx.Length + 1); i++)
                for (int j = 1; j < (stry.Length + 1); j++)
                {
                    // operations
                    int f1 = d[i - 1, j] + Del_Trans;
                    int f2 = d[i, j - 1] + Ins_Trans;
                    int f3 = Change_Trans;
                    if (Char.ToLower(strx[i - 1]) == Char.ToLower(stry[j - 1]))
                        f3 = Case_Trans;
                    if (strx[i - 1] == stry[j - 1])
                        f3 = Space_Trans;
                    f3 += d[i - 1, j - 1];

                    // min
                    d[i, j] = Math.Min(Math.Min(f1, f2), f3);
                }
            return d[strx.Length, stry.Length];
        }

        public static ParamString<ResultChar> Replace(string search, ParamString<ResultChar> replace, ParamString<ResultChar> text, int diffs, bool ignoreCase)
        {
            List<Interval> intervals = Find(search, (string)text, diffs, ignoreCase);
            // Find returns null for an empty search or text, which leaves text unchanged.
            if (intervals == null)
                return text;
            // Replacing from the last interval backwards keeps the starts of earlier intervals
            // valid, since each replacement may change the text length.
            intervals.Reverse();
            foreach (Interval interval in intervals)
            {
                text = text.Remove(interval.Start, interval.Length).Insert(interval.Start, replace);
            }
            return text;
        }

        /// <summary>
        /// The matrix fill and backward walk follow the same steps as FuzzyMatchFinder.Find,
        /// without its special case for a one-character search; each hit is an Interval whose Tag
        /// holds its edit distance.
        /// </summary>
        public static List<Interval> Find(string search, string text, int diffs, bool ignoreCase)
        {
            if ((string.IsNullOrEmpty(search)) || (string.IsNullOrEmpty(text)))
                return null;

            int[,] p = new int[search.Length + 1, text.Length + 1];

            // заполняем первую строку и первый столбец
            for (int i = 0; i < search.Length + 1; i++)
                p[i, 0] = i;
            for (int i = 0; i < text.Length + 1; i++)
                p[0, i] = 0;

            // заполняем матрицу
            for (int i = 1; i < search.Length + 1; i++)
                for (int j = 1; j < text.Length + 1; j++)
                {
                    // operations
                    int f1 = p[i - 1, j] + 1;
                    int f2 = p[i, j - 1] + 1;
                    int f3 = 1;
                    if (ignoreCase && (Char.ToLower(search[i - 1]) == Char.ToLower(text[j - 1])))
                        f3 = 0;
                    if (search[i - 1] == text[j - 1])
                        f3 = 0;
                    f3 += p[i - 1, j - 1];

                    // min
                    p[i, j] = Math.Min(Math.Min(f1, f2), f3);
                }

            // output
            List<Interval> intervals = new List<Interval>();
            for (int j = 0; j < text.Length; j++)
            {
                if (p[search.Length, j + 1] <= diffs)
                {
                    if ((j >= text.Length - 1) || (p[search.Length, j + 1] < p[search.Length, j + 2]))
                    {
                        if (p[search.Length, j + 1] <= p[search.Length, j])
                        {
                            int _i = search.Length;
                            int _j = j + 1;

                            for (int t1 = 0; t1 < (p[search.Length, j + 1] + search.Length - 1); t1++)
                            {
                                int f1 = p[_i - 1, _j - 1];
                                int f2 = p[_i - 1, _j];
                                int f3 = p[_i, _j - 1];
                                int f4 = p[_i, _j];

                                if (f1 < f4 && f1 <= f2)
                                {
                                    _i--;
                                    _j--;
                                }
                                else if (f2 <= f1 && f2 <= f3)
                                {
                                    _i--;
                                }
                                else if (f1 <= f3)
                                {
                                    _i--;
                                    _j--;
                                }
                                else
                                {
                                    _j--;
                                }

                                if (_i == 1)
                                {
                                    if (p[_i, _j - 1] >= p[_i, _j])
                                    {
                                        Interval interval = new Interval();
                                        interval.Start = _j - 1;
                                        interval.Length = j - _j + 2;
                                        interval.Tag = p[search.Length, j + 1];
                                        intervals.Add(interval);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return intervals;
        }

        public static ParamString<ResultChar> StrongReplace(string search, ParamString<ResultChar> replace, ParamString<ResultChar> text, bool ignoreCase)
        {
            if (text == null)
                return null;

            // The lowered copy is searched when ignoreCase is set, and the positions found there
            // are applied to the original text.
            ParamString<ResultChar> lowerText = text.ToLower();
            List<int> found = new List<int>();
            // Stepping by search.Length after each hit gives non-overlapping occurrences, and the
            // search.Length > 0 test means an empty search finds nothing. Example: "ab" in
            // "ababab" is found at 0, 2 and 4.
            for (int i = 0; (i < lowerText.Length) && (i >= 0) && (search.Length > 0); i += search.Length)
            {
                if (ignoreCase)
                    i = lowerText.IndexOf(search.ToLower(), i);
                else
                    i = text.IndexOf(search, i);
                if (i < 0)
                    break;
                found.Add(i);
            }

            // Positions are replaced from last to first so earlier positions stay valid as lengths
            // change.
            found.Reverse();
            foreach (int t in found)
            {
                text = text.Remove(t, search.Length).Insert(t, replace);
            }

            return text;
        }
    }
}
