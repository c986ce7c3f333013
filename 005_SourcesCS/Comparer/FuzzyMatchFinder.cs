/*
 * Finds approximate occurrences of a search string in a text, each within a given number of
 * single-character edits. It fills an edit-distance matrix whose first row is zero, so a match may
 * begin at any text position. Match ends are taken from the last matrix row, and a backward walk
 * through the matrix finds where each match starts. Null or empty input gives null rather than an
 * empty result.
 */
using System;
using System.Collections.Generic;

namespace TORLATIX.Tools.Comparer
{
    public class FuzzyMatchFinder : MatchFinder
    {
        private int diffs;
        private bool ignoreCase;

        public FuzzyMatchFinder(int diffs, bool ignoreCase)
        {
            this.diffs = diffs;
            this.ignoreCase = ignoreCase;
        }

        public override FindResult Find(string search, string text)
        {
            // проверка на null и empty
            if ((string.IsNullOrEmpty(search)) || (string.IsNullOrEmpty(text)))
                return null;

            // p[i, j] holds the fewest edits that turn the first i search characters into some
            // text substring ending just before text index j.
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
                    // With ignoreCase, letters that differ only by case cost nothing; an exact
                    // pair costs nothing either way.
                    if (ignoreCase && (Char.ToLower(search[i - 1]) == Char.ToLower(text[j - 1])))
                        f3 = 0;
                    if (search[i - 1] == text[j - 1])
                        f3 = 0;
                    f3 += p[i - 1, j - 1];

                    // min
                    p[i, j] = Math.Min(Math.Min(f1, f2), f3);
                }

            // output
            FindResult result = new FindResult();
            for (int j = 0; j < text.Length; j++)
            {
                if (p[search.Length, j + 1] <= diffs)
                {
                    // Keeps only ends where the distance stops falling; the last column is
                    // accepted first, so p[..., j + 2] is never read past the matrix.
                    if ((j >= text.Length - 1) || (p[search.Length, j + 1] < p[search.Length, j + 2]))
                    {
                        if (p[search.Length, j + 1] <= p[search.Length, j])
                        {
                            int _i = search.Length;
                            int _j = j + 1;
                            // строка поиска в один символ: обратный проход уже стоит в первой строке матрицы
                            if (_i == 1)
                                result.Add(new FindElement(_j - 1, 1, null));

                            // The walk takes at most the distance plus search length minus one
                            // steps. Example: search "ab", text "xaby", diffs 0: only column 3 has
                            // distance 0, one diagonal step reaches p[1, 2] = 0, and since p[1, 1]
                            // = 1 is not lower the hit is start 1, length 2.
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
                                        // The start is text index _j - 1 and the end is index j,
                                        // so the length counts both ends: j - (_j - 1) + 1.
                                        result.Add(new FindElement(_j - 1, j - _j + 2, null));
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }
    }
}
