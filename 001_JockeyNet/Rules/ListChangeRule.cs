/*
 * Applies one search-and-replace to the text of a source field and writes the result to a
 * destination field, or back to the source if no destination is set. The matching mode is exact,
 * fuzzy with a set number of allowed differences, or regular expression, each optionally
 * case-insensitive. The XML constructor and Save share one attribute set, and Save leaves out
 * values that equal the constructor's defaults.
 */
using System;
using System.Collections.Generic;
using TORLATIX.Tools;
using TORLATIX.Tools.Xml;
using TORLATIX.Tools.Comparer;

namespace TORLATIX.Objects.Rules
{
    [Serializable]
    public class ListChangeRule : RuleBase
    {
        TemplateField sourceField;
        TemplateField destinationField;
        string search;
        string replace;
        ListChangeSearchType searchType;
        bool ignoreCase;
        /// <summary>
        /// Number of differences allowed in Fuzzy mode; other modes do not use it.
        /// </summary>
        int errorsCount;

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

        public ListChangeSearchType SearchType
        {
            get { return searchType; }
            set { searchType = value; }
        }

        public bool IgnoreCase
        {
            get { return ignoreCase; }
            set { ignoreCase = value; }
        }

        public int ErrorsCount
        {
            get { return errorsCount; }
            set { errorsCount = value; }
        }

        public ListChangeRule(TemplateField parent, string type)
            : base(parent, type)
        {
        }

        /// <summary>
        /// The source and search attributes are required; differences is required only when
        /// search-type is Fuzzy.
        /// </summary>
        public ListChangeRule(SimpleXmlTag tag, TemplateField parent)
            : base(tag, parent)
        {
            tag.AssertAttr("source", "Имя поля шаблона");
            tag.AssertAttr("search", "искомое выражение");

            sourceField = Parent[tag.Get<string>("source", null)];
            destinationField = Parent[tag.Get<string>("destination", null)];
            search = tag.Get<string>("search", null);
            replace = tag.Get<string>("replace", null);
            // Defaults are Strong matching, case-sensitive and zero differences; Save relies on
            // these when it leaves attributes out.
            searchType = tag.Get("search-type", ListChangeSearchType.Strong);
            ignoreCase = tag.Get("ignoreCase", false);
            if (searchType == ListChangeSearchType.Fuzzy)
            {
                tag.AssertAttr("differences", "Количество допустимых различий");
            }
            errorsCount = tag.Get("differences", 0);
        }

        /// <summary>
        /// Each attribute that is left out reloads as the default shown in the constructor.
        /// </summary>
        public override void Save(SimpleXmlTag tag)
        {
            base.Save(tag);
            tag.Set("source", sourceField.Path);
            // A destination equal to the source is not written, because Process writes into the
            // source whenever no destination is set.
            if (destinationField != null && destinationField != sourceField)
            {
                tag.Set("destination", destinationField.Path);
            }
            tag.Set("search", search);
            if (!String.IsNullOrEmpty(replace))
            {
                tag.Set("replace", replace);
            }
            if (searchType != ListChangeSearchType.Strong)
            {
                tag.Set("search-type", searchType);
            }
            if (ignoreCase)
            {
                tag.Set("ignoreCase", ignoreCase);
            }
            if (searchType == ListChangeSearchType.Fuzzy)
            {
                tag.Set("differences", errorsCount);
            }
        }

        /// <summary>
        /// Builds a new finder on each call from the current mode and case setting, then replaces
        /// every match the processor finds.
        /// </summary>
        public ParamString<ResultChar> Process(ParamString<ResultChar> value)
        {
            MatchFinder finder = null;
            switch (searchType)
            {
                case ListChangeSearchType.Strong:
                    finder = new StrongMatchFinder(ignoreCase);
                    break;
                case ListChangeSearchType.Fuzzy:
                    finder = new FuzzyMatchFinder(errorsCount, ignoreCase);
                    break;
                case ListChangeSearchType.Regex:
                    finder = new RegexMatchFinder(ignoreCase);
                    break;
            }
            // A searchType outside the three handled cases has no finder, and null is returned in
            // place of a string.
            if (finder == null)
            {
                return null;
            }
            ResultStringMatchProcessor processor = new ResultStringMatchProcessor(value, finder);
            return processor.Replace(search, (ParamString<ResultChar>)replace);
        }

        /// <summary>
        /// The result goes to the destination when it is set, or else replaces the source text in
        /// place.
        /// </summary>
        public override void Process(ResultBlock value)
        {
            value.SetBlockString(destinationField ?? sourceField, Process(value.GetBlockString(sourceField)));
        }

        /// <summary>
        /// Copies every setting and looks up the fields again by path in the new parent.
        /// </summary>
        public override RuleBase Clone(TemplateField parent)
        {
            return new ListChangeRule(parent, Type)
            {
                Name = Name,
                Enabled = Enabled,
                sourceField = parent[sourceField.Path],
                destinationField = destinationField == null ? null : parent[destinationField.Path],
                search = search,
                replace = replace,
                searchType = searchType,
                ignoreCase = ignoreCase,
                errorsCount = errorsCount,
            };
        }

        public override IEnumerable<TemplateField> AffectedFields
        {
            get { return new TemplateField[] { sourceField, destinationField }; }
        }
    }
}
