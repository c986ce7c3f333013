/*
 * Splits one text field into up to eight parts and writes each part into its own result field. The
 * text has two lines separated by a carriage return and uses '<' as filler. On the first line,
 * fixed offsets and runs of "<<" mark the parts; on the second line, fixed offsets relative to the
 * line break do. Process clears every target and then fills them in order, stopping at the first
 * part the text is too short to hold. Save, the XML constructor and Clone keep the same attribute
 * set, with only the source required.
 */
using System;
using System.Collections.Generic;
using TORLATIX.Tools;
using TORLATIX.Tools.Xml;
using TORLATIX.Tools.Comparer;

namespace TORLATIX.Objects.Rules
{
    [Serializable]
    public class ForeignRule : RuleBase
    {
        /// <summary>
        /// Input whose text is split up; the eight fields below receive the parts and are optional
        /// in the XML, so Save and Clone check them for null.
        /// </summary>
        TemplateField sourceField;
        TemplateField countryField;
        TemplateField surnameField;
        TemplateField nameField;
        TemplateField numberField;
        TemplateField nationalityField;
        TemplateField birthDateField;
        TemplateField sexField;
        TemplateField expireDateField;

        public TemplateField SourceField
        {
            get { return sourceField; }
            set { sourceField = value; }
        }

        public TemplateField CountryField
        {
            get { return countryField; }
            set { countryField = value; }
        }

        public TemplateField SurnameField
        {
            get { return surnameField; }
            set { surnameField = value; }
        }

        public TemplateField NameField
        {
            get { return nameField; }
            set { nameField = value; }
        }

        public TemplateField NumberField
        {
            get { return numberField; }
            set { numberField = value; }
        }

        public TemplateField NationalityField
        {
            get { return nationalityField; }
            set { nationalityField = value; }
        }

        public TemplateField BirthDateField
        {
            get { return birthDateField; }
            set { birthDateField = value; }
        }

        public TemplateField SexField
        {
            get { return sexField; }
            set { sexField = value; }
        }

        public TemplateField ExpireDateField
        {
            get { return expireDateField; }
            set { expireDateField = value; }
        }

        public ForeignRule(TemplateField parent, string type)
            : base(parent, type)
        {
        }

        /// <summary>
        /// Only the source attribute is required; each attribute value is a field path that is
        /// looked up in Parent.
        /// </summary>
        public ForeignRule(SimpleXmlTag tag, TemplateField parent)
            : base(tag, parent)
        {
            tag.AssertAttr("source", "source field");
            sourceField = Parent[tag.Get<string>("source", null)];

            countryField = Parent[tag.Get<string>("country", null)];
            surnameField = Parent[tag.Get<string>("surname", null)];
            nameField = Parent[tag.Get<string>("name", null)];
            numberField = Parent[tag.Get<string>("number", null)];
            nationalityField = Parent[tag.Get<string>("nationality", null)];
            birthDateField = Parent[tag.Get<string>("birth-date", null)];
            sexField = Parent[tag.Get<string>("sex", null)];
            expireDateField = Parent[tag.Get<string>("expire-date", null)];
        }

        /// <summary>
        /// Writes the attributes the XML constructor reads: source every time, and each other field
        /// only when it is set.
        /// </summary>
        public override void Save(SimpleXmlTag tag)
        {
            base.Save(tag);
            tag.Set("source", sourceField.Path);
            if (countryField != null)
            {
                tag.Set("country", countryField.Path);
            }
            if (surnameField != null)
            {
                tag.Set("surname", surnameField.Path);
            }
            if (nameField != null)
            {
                tag.Set("name", nameField.Path);
            }
            if (numberField != null)
            {
                tag.Set("number", numberField.Path);
            }
            if (nationalityField != null)
            {
                tag.Set("nationality", nationalityField.Path);
            }
            if (birthDateField != null)
            {
                tag.Set("birth-date", birthDateField.Path);
            }
            if (sexField != null)
            {
                tag.Set("sex", sexField.Path);
            }
            if (expireDateField != null)
            {
                tag.Set("expire-date", expireDateField.Path);
            }
        }

        /// <summary>
        /// Parts are found in this order: country, surname, given names, then the second-line
        /// parts. Any part missing from the input ends the method with the rest left empty.
        /// </summary>
        public override void Process(ResultBlock r)
        {
            // Every target is cleared first, so an early return below leaves the parts not yet
            // reached empty instead of keeping older values.
            r.SetBlockString(countryField, new ParamString<ResultChar>(""));
            r.SetBlockString(surnameField, new ParamString<ResultChar>(""));
            r.SetBlockString(nameField, new ParamString<ResultChar>(""));
            r.SetBlockString(numberField, new ParamString<ResultChar>(""));
            r.SetBlockString(nationalityField, new ParamString<ResultChar>(""));
            r.SetBlockString(birthDateField, new ParamString<ResultChar>(""));
            r.SetBlockString(sexField, new ParamString<ResultChar>(""));
            r.SetBlockString(expireDateField, new ParamString<ResultChar>(""));

            ParamString<ResultChar> source = r.GetBlockString(sourceField);
            if (ParamString<ResultChar>.IsNullOrEmpty(source))
            {
                return;
            }

            // Country takes indexes 2 to 4 and the surname starts at 5, so shorter text has
            // nothing to extract.
            if (source.Length < 6)
            {
                return;
            }
            r.SetBlockString(countryField, source.Substring(2, 3));
            // Example "P<ABCSMITH<<JOHN<PAUL<<<": the country is "ABC", and FindEnd(source, 5)
            // returns 11, the second '<' of the pair after SMITH.
            int stopFirst = FindEnd(source, 5);
            if (stopFirst < 0)
            {
                return;
            }

            // A length of stopFirst - 6 drops both '<' of the pair, so Substring(5, 5) gives
            // "SMITH"; any single '<' inside becomes a space.
            r.SetBlockString(surnameField, source.Substring(5, stopFirst-6).Replace("<",new ParamString<ResultChar>(" ")));
            // Given names start at stopFirst + 1. In the example, FindEnd(source, 13) returns 22,
            // and Substring(12, 9) gives "JOHN<PAUL", which becomes "JOHN PAUL".
            int stopSecond = FindEnd(source, stopFirst + 2);
            if (stopSecond < 0)
            {
                return;
            }
            r.SetBlockString(nameField, source.Substring(stopFirst + 1, stopSecond - stopFirst - 2).Replace("<", new ParamString<ResultChar>(" ")));
            // stopThird ends at the first carriage return, or at source.Length if there is none,
            // in which case the next check returns at once. The second line is read from stopThird
            // + 1.
            int stopThird = 0;
            for (; stopThird < source.Length; stopThird++)
            {
                if (source[stopThird].Char == '\r')
                {
                    break;
                }
            }
            // Second-line offsets from stopThird are: number +1..+9, nationality +11..+13, birth
            // date +14..+19, sex +21 and expiry +22..+27, with +10 and +20 skipped. Each check
            // makes sure the last index of the next part exists.
            if (source.Length < stopThird + 10) 
            {
                return;
            }
            // Trailing '<' filler is trimmed, so a seven-character number padded to nine comes
            // back as seven characters.
            r.SetBlockString(numberField, source.Substring(stopThird + 1, 9).TrimEnd('<'));
            if (source.Length < stopThird + 14)
            {
                return;
            }
            r.SetBlockString(nationalityField, source.Substring(stopThird + 11, 3));
            if (source.Length < stopThird + 20)
            {
                return;
            }
            r.SetBlockString(birthDateField, source.Substring(stopThird + 14, 6));
            if (source.Length < stopThird + 22)
            {
                return;
            }
            r.SetBlockString(sexField, source.Substring(stopThird + 21, 1));
            if (source.Length < stopThird + 28)
            {
                return;
            }
            r.SetBlockString(expireDateField, source.Substring(stopThird + 22, 6));
        
        }

        /// <summary>
        /// Returns the index of the second '&lt;' in the first adjacent pair at or after start, or
        /// -1 if there is none. A lone '&lt;' only sets fillerBefore, and the next other character
        /// clears it, so "A&lt;B" does not end the search.
        /// </summary>
        public int FindEnd(ParamString<ResultChar> value, int start)
        {
            bool fillerBefore = false;
            for (int i = start; i < value.Length;i++)
            {
                if (value[i].Char == '<' && !fillerBefore)
                {
                    fillerBefore = true;
                    continue;
                }
                if (value[i].Char == '<')
                {
                    return i;
                }
                fillerBefore = false;
            }
            return -1;
        }

        /// <summary>
        /// Each field is looked up again by path in the new parent, so the copy points at that
        /// template's fields; unset optional fields stay null.
        /// </summary>
        public override RuleBase Clone(TemplateField parent)
        {
            return new ForeignRule(parent, Type)
            {
                Name = Name,
                Enabled = Enabled,
                sourceField = parent[sourceField.Path],
                countryField = countryField == null ? null : parent[countryField.Path],
                surnameField = surnameField == null ? null : parent[surnameField.Path],
                nameField = nameField == null ? null : parent[nameField.Path],
                numberField = numberField == null ? null : parent[numberField.Path],
                nationalityField = nationalityField == null ? null : parent[nationalityField.Path],
                birthDateField = birthDateField == null ? null : parent[birthDateField.Path],
                sexField = sexField == null ? null : parent[sexField.Path],
                expireDateField = expireDateField == null ? null : parent[expireDateField.Path],
            };
        }

        /// <summary>
        /// Always has nine entries in declaration order, with unset optional fields included as
        /// null.
        /// </summary>
        public override IEnumerable<TemplateField> AffectedFields
        {
            get { return new TemplateField[] { sourceField, countryField, surnameField, nameField, numberField, nationalityField, birthDateField,sexField, expireDateField }; }
        }
    }
}
