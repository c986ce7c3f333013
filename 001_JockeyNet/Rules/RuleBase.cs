/*
 * Abstract base for template rules. It keeps the owning field, a type string, an optional name and
 * an enabled flag, reads them from a rule tag in the XML constructor and writes them in Save,
 * which subclasses call before adding their own attributes. Subclasses provide Process on a
 * recognition block, Clone into another field, and the list of fields they touch. The file also
 * declares ListChangeSearchType with three search modes.
 */
using System;
using System.Collections.Generic;
using TORLATIX.Tools.Xml;

namespace TORLATIX.Objects.Rules
{
    public enum ListChangeSearchType
    {
        Strong,
        Fuzzy,
        Regex,
    }

    /// <summary>
    /// Правило шаблона: обрабатывает результат распознавания после чтения полей
    /// </summary>
    [Serializable]
    public abstract class RuleBase
    {
        TemplateField parent;
        string type;
        string name;
        bool enabled = true;

        public RuleBase(TemplateField parent, string type)
        {
            this.parent = parent;
            this.type = type;
        }

        public RuleBase(SimpleXmlTag tag, TemplateField parent)
        {
            this.parent = parent;
            type = tag.Get("type", (string)null);
            name = tag.Get("name", (string)null);
            // A missing attribute means enabled.
            enabled = tag.Get("enabled", true);
        }

        public TemplateField Parent { get { return parent; } }
        public string Type { get { return type; } }
        public string Name { get { return name; } set { name = value; } }
        public bool Enabled { get { return enabled; } set { enabled = value; } }

        public virtual void Save(SimpleXmlTag tag)
        {
            tag.Set("type", type);
            // Only non-default values are written, so saving and then reloading gives back the
            // same name and enabled values.
            if (name != null) tag.Set("name", name);
            if (!enabled) tag.Set("enabled", enabled);
        }

        public abstract void Process(ResultBlock value);

        public abstract RuleBase Clone(TemplateField parent);

        public abstract IEnumerable<TemplateField> AffectedFields { get; }
    }
}
