/*
 * Common base for strategies that locate occurrences of search within text.
 */
namespace TORLATIX.Tools.Comparer
{
    public abstract class MatchFinder
    {
        public abstract FindResult Find(string search, string text);
    }
}
