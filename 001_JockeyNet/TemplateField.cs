/*
 * Holds the template field tree. Each field carries its name, caption, engine field name, value
 * type and flags, a child list that sets each child's parent on insert, and a list of rules. The
 * XML constructor builds the whole subtree but reads no rules; LoadRules must run afterwards,
 * because rule constructors resolve field paths through the indexer. The indexer walks path
 * segments of '/', '.', '..' and 'name[n]', matching names among all descendants in depth-first
 * order. Clone copies the fields without their rules, which CloneRules then copies into a target
 * field.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using TORLATIX.Objects.Rules;
using TORLATIX.Tools.Collections;
using TORLATIX.Tools.Xml;

namespace TORLATIX.Objects
{
    /// <summary>
    /// Тип значения поля; номера совпадают с FieldValueTypeEnum движка
    /// </summary>
    public enum FieldValueType
    {
        None = 0,
        Text = 1,
        DateTime = 2,
        Number = 3,
        PictureValue = 4,
        Boolean = 5,
        Currency = 7,
        BinaryValue = 8,
    }

    /// <summary>
    /// Поле шаблона: имя, подпись, имя поля в движке (Original), тип и дочерние поля
    /// </summary>
    [Serializable]
    public class TemplateField
    {
        string name;
        string caption;
        string original;
        FieldValueType type;
        bool multiple;
        bool required;
        bool auxiliary;
        TemplateField parent;
        TemplateFieldsList fields;
        /// <summary>
        /// Clone does not copy this list; CloneRules copies it.
        /// </summary>
        List<RuleBase> rules = new List<RuleBase>();

        public TemplateField(FieldValueType type, string name, string caption)
        {
            this.type = type;
            this.name = name;
            this.caption = caption;
            // The engine name defaults to the field name until it is set separately.
            this.original = name;
            // The child list gets this field as owner, so every Add sets the child's parent.
            this.fields = new TemplateFieldsList(this);
        }

        /// <summary>Поле и его дочерние поля из XML шаблона</summary>
        public TemplateField(SimpleXmlTag tag)
            : this(tag.Get("type", FieldValueType.None), tag.Get("name", (string)null), null)
        {
            // Base() passed a null caption, so the caption is filled here and defaults to the
            // name.
            caption = tag.Get("caption", name);
            original = tag.Get("original", name);
            multiple = tag.Get("multiple", false);
            required = tag.Get("required", false);
            auxiliary = tag.Get("auxiliary", false);
            // Children go through fields.Add, so their parent is set by
            // TemplateFieldsList.CanInsert.
            foreach (SimpleXmlTag child in tag.Items("field"))
                fields.Add(new TemplateField(child));
        }

        public string Name { get { return name; } set { name = value; } }
        public string Caption { get { return caption; } set { caption = value; } }
        public string Original { get { return original; } set { original = value; } }
        public FieldValueType Type { get { return type; } set { type = value; } }
        public bool Multiple { get { return multiple; } set { multiple = value; } }
        public bool Required { get { return required; } set { required = value; } }
        public bool Auxiliary { get { return auxiliary; } set { auxiliary = value; } }
        public TemplateField Parent { get { return parent; } set { parent = value; } }
        public TemplateFieldsList Fields { get { return fields; } }
        public List<RuleBase> Rules { get { return rules; } }

        /// <summary>
        /// Путь поля, как его ищут ResultBlock.Find и индексатор: в результате распознавания
        /// блоки листовых полей лежат прямо под результатом, поэтому путь - имя поля
        /// (у корня шаблона - пустая строка)
        /// </summary>
        public string Path
        {
            get { return parent == null ? "" : name; }
        }

        /// <summary>
        /// Поиск поля по пути в синтаксисе ResultBlock.Find ("/", "..", "имя[n]"); имя ищется среди всех потомков.
        /// Пустой путь - само поле, null (путь не задан) - null
        /// </summary>
        public TemplateField this[string path]
        {
            get { return path == null ? null : find(path); }
        }

        TemplateField find(string path)
        {
            if (string.IsNullOrEmpty(path))
                return this;
            // A leading "/" climbs to the root and resolves the rest from there, so "/a" finds the
            // same field from any point in the tree.
            if (path.StartsWith("/"))
            {
                TemplateField root = this;
                while (root.parent != null)
                    root = root.parent;
                return root.find(path.Substring(1));
            }
            // Splitting into at most two parts keeps the remainder whole: "a/b/c" gives block "a"
            // and rest "b/c". A single segment leaves rest null, and find(null) returns the field
            // itself.
            string[] parts = path.Split(new char[] { '/' }, 2);
            string block = parts[0];
            path = parts.Length > 1 ? parts[1] : null;
            if (block == ".")
                return find(path);
            if (block == "..")
                return parent == null ? null : parent.find(path);

            // "name[2]" splits into block "name" and num 2. A block without brackets keeps num 0
            // and so takes the first match.
            Match m = Regex.Match(block, @"^([^\[]*)\[([0-9]*)\]$", RegexOptions.Singleline);
            int num = 0;
            if (m.Success)
            {
                num = int.Parse(m.Groups[2].Value);
                block = m.Groups[1].Value;
            }
            // num is decremented only on a name match. For "b[1]", the first b compares 1 with 0
            // and fails, leaving num at 0, and the second b matches. The two matches may lie at
            // different depths.
            foreach (TemplateField field in descendants())
                if (field.name == block && num-- == 0)
                    return field.find(path);
            return null;
        }

        /// <summary>
        /// Preorder walk: each child comes before its own descendants, and those come before the
        /// child's next sibling.
        /// </summary>
        IEnumerable<TemplateField> descendants()
        {
            foreach (TemplateField field in fields)
            {
                yield return field;
                foreach (TemplateField child in field.descendants())
                    yield return child;
            }
        }

        /// <summary>
        /// A field without children yields itself, so a childless root yields only the root.
        /// </summary>
        public IEnumerable<TemplateField> GetLeafFields()
        {
            if (fields.Count == 0)
                yield return this;
            foreach (TemplateField field in fields)
                foreach (TemplateField leaf in field.GetLeafFields())
                    yield return leaf;
        }

        /// <summary>
        /// The constructor sets original to the name, so it is overwritten next. The copy's parent
        /// is assigned directly, and the copy is not added to that parent's child list.
        /// </summary>
        public TemplateField Clone(TemplateField parent)
        {
            TemplateField o = new TemplateField(type, name, caption);
            o.original = original;
            o.multiple = multiple;
            o.required = required;
            o.auxiliary = auxiliary;
            o.parent = parent;
            foreach (TemplateField field in fields)
                o.fields.Add(field.Clone(o));
            return o;
        }

        public virtual void Save(SimpleXmlTag tag)
        {
            tag.Set("name", name);
            if (caption != null && caption != name) tag.Set("caption", caption);
            if (original != null && original != name) tag.Set("original", original);
            if (type != FieldValueType.None) tag.Set("type", type);
            if (multiple) tag.Set("multiple", multiple);
            // Required is written only for non-root fields, so a root always reloads with required
            // false.
            if (required && parent != null) tag.Set("required", required);
            if (auxiliary) tag.Set("auxiliary", auxiliary);
            foreach (TemplateField field in fields)
                field.Save(tag.Add("field"));
            // Rules are saved under the same field tag that LoadRules later reads.
            foreach (RuleBase rule in rules)
                rule.Save(tag.Add("rule"));
        }

        /// <summary>Правила поля (тэги rule), создаваемые PluginManager; поля, на которые они ссылаются, уже должны быть загружены</summary>
        public void LoadRules(SimpleXmlTag tag)
        {
            foreach (SimpleXmlTag ruleTag in tag.Items("rule"))
            {
                // A rule tag for which no rule is created is skipped.
                RuleBase rule = PluginManager.CreateRule(ruleTag, this);
                if (rule != null)
                    rules.Add(rule);
            }
        }

        /// <summary>Копирует правила этого поля в поле target (ссылки на поля перенаправляются в target)</summary>
        public void CloneRules(TemplateField target)
        {
            // Each clone takes target as its parent, so its field references are looked up in
            // target's tree.
            foreach (RuleBase rule in rules)
                target.rules.Add(rule.Clone(target));
        }

        public override string ToString()
        {
            return name;
        }

        [Serializable]
        public class TemplateFieldsList : ControlledList<TemplateField>
        {
            TemplateField parent;
            public TemplateFieldsList(TemplateField parent)
            {
                this.parent = parent;
            }

            protected override bool CanInsert(int index, TemplateField value)
            {
                // Inserting sets the child's owner as a side effect and never refuses. Through the
                // ControlledList index setter this also runs on replacement, after CanRemove.
                value.parent = parent;
                return true;
            }
        }
    }
}
