/*
 * Searches a collection of engine fields for the first field whose name matches exactly, using
 * ordinal comparison. The public overload goes through the top-level fields in order and hands
 * each one to the private recursive overload. That overload checks the field itself, then each of
 * its instances, then each of its children, depth first, and returns the first match. The result
 * is null when nothing matches.
 */
using FCEngine;

namespace TORLATIX.Recognition
{
    static class FceExtensionMethods
    {
        public static IField FindFieldByNameRec(this IFields fields, string fieldName)
        {
            for (int i = 0; i < fields.Count; i++)
            {
                IField field = fields.Item(i).FindFieldByNameRec(fieldName);
                if (field != null)
                    return field;
            }
            return null;
        }

        static IField FindFieldByNameRec(this IField field, string fieldName)
        {
            if (string.CompareOrdinal(fieldName, field.Name) == 0)
                return field;
            // Instances and Children can each be null, so each is checked before its loop runs.
            if (field.Instances != null)
            {
                for (int i = 0; i < field.Instances.Count; i++)
                {
                    IField found = field.Instances[i].FindFieldByNameRec(fieldName);
                    if (found != null)
                        return found;
                }
            }
            if (field.Children != null)
            {
                for (int i = 0; i < field.Children.Count; i++)
                {
                    IField found = field.Children[i].FindFieldByNameRec(fieldName);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }
    }
}
