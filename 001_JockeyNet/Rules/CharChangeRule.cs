/*
 * Rewrites a recognized field value one character at a time, swapping each character found in
 * search for the character at the same position in replace and passing all other characters
 * through unchanged. The XML constructor reads the source, destination, search and replace
 * attributes, and Save writes them back. Process(ResultBlock) reads the source field's block
 * string, converts it and stores the result in the destination field, or in the source field when
 * there is no destination. Clone rebinds both fields by path inside another field tree.
 */
using System;
using System.Collections.Generic;
using TORLATIX.Tools;
using TORLATIX.Tools.Xml;

namespace TORLATIX.Objects.Rules
{
    /// <summary>
    /// Замена символов значения поля один к одному: i-й символ из Search заменяется i-м символом из Replace;
    /// прямоугольник и подозрительность символа сохраняются
    /// </summary>
    [Serializable]
    public class CharChangeRule : RuleBase
    {
        /// <summary>
        /// Field whose block string is read. It is resolved through Parent's path indexer, so a
        /// path that matches no field leaves it null.
        /// </summary>
        TemplateField sourceField;
        /// <summary>
        /// Optional target field. When it is null, Process writes the converted value back into
        /// sourceField.
        /// </summary>
        TemplateField destinationField;
        string search;
        string replace;

        public TemplateField SourceField
        {
            get { return sourceField; }
            set { sourceField = value; }
        }

        public TemplateField DestinationField
        {
            get { return destinationField; }
            set { destinationField = value; }
        }

        public string Search
        {
            get { return search; }
            set { search = value; }
        }

        public string Replace
        {
            get { return replace; }
            set { replace = value; }
        }

        public CharChangeRule(TemplateField parent, string type)
            : base(parent, type)
        {
        }

        public CharChangeRule(SimpleXmlTag tag, TemplateField parent)
            : base(tag, parent)
        {
            tag.AssertAttr("source", "Имя поля шаблона");
            tag.AssertAttr("search", "заменяемые символы");

            sourceField = Parent[tag.Get<string>("source", null)];
            // With no destination attribute the path is null, the indexer returns null, and
            // Process falls back to sourceField.
            destinationField = Parent[tag.Get<string>("destination", null)];
            search = tag.Get<string>("search", null);
            // Replace defaults to an empty string so the length check below never meets null.
            replace = tag.Get<string>("replace", "");
            // Example: search "OI" with replace "01" passes. Search "OI" with no replace attribute
            // compares 0 with 2 and marks replace as incorrect. The check is skipped when search
            // is absent.
            if (search != null && replace.Length != search.Length)
                tag.SetIncorrect("replace", "столько же символов, сколько в search");
        }

        public override void Save(SimpleXmlTag tag)
        {
            base.Save(tag);
            tag.Set("source", sourceField.Path);
            // Destination is written only when it differs from the source, so a reloaded rule gets
            // a null destination and writes to the same field as before.
            if (destinationField != null && destinationField != sourceField)
            {
                tag.Set("destination", destinationField.Path);
            }
            tag.Set("search", search);
            tag.Set("replace", replace);
        }

        public ParamString<ResultChar> Process(ParamString<ResultChar> value)
        {
            // A null input gives a null output, which Process(ResultBlock) then stores unchanged.
            if (value == null)
                return null;
            ParamString<ResultChar> result = new ParamString<ResultChar>();
            foreach (ResultChar c in value)
            {
                // IndexOf returns the first match, so a character repeated in search always maps
                // to its first position. Example: with search "OI" and replace "01", 'I' gives
                // index 1 and becomes '1', while 'X' gives -1 and is kept.
                int index = search.IndexOf(c.Char);
                result = result + (index < 0 ? c : (ResultChar)c.Clone(replace[index]));
            }
            return result;
        }

        public override void Process(ResultBlock value)
        {
            // Only this one block string is read and written. The target falls back to the source
            // field when no destination is set.
            value.SetBlockString(destinationField ?? sourceField, Process(value.GetBlockString(sourceField)));
        }

        public override RuleBase Clone(TemplateField parent)
        {
            // Fields are looked up again by Path in the new parent's tree. That picks the first
            // field with the same name among the new parent's descendants, and gives null where
            // that tree has no such name.
            return new CharChangeRule(parent, Type)
            {
                Name = Name,
                Enabled = Enabled,
                sourceField = parent[sourceField.Path],
                destinationField = destinationField == null ? null : parent[destinationField.Path],
                search = search,
                replace = replace,
            };
        }

        public override IEnumerable<TemplateField> AffectedFields
        {
            // The array always has two entries, and the second is null when no destination is set.
            get { return new TemplateField[] { sourceField, destinationField }; }
        }
    }
}
