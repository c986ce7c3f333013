/*
 * Stores a document template as a tree of template fields plus an opaque byte body, and reads and
 * writes it as a template file. Load reads a length-prefixed XML string, rebuilds the tree through
 * the tag constructor, then reads an Int32 length and that many body bytes. Save writes the same
 * three parts in the same order, filling the XML through Save(SimpleXmlTag), which writes this
 * class's attributes and then hands the tag to the base class. WorkTemplateList finds templates in
 * a list by Name or by Caption.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using TORLATIX.Tools;
using TORLATIX.Tools.Xml;
using System;

namespace TORLATIX.Objects
{
    [Serializable]
    public class WorkTemplate: TemplateField
    {
        private string filename;
        private byte[] templateBody;
        private bool enabled = true;
        private ImageProcList imageProcessors;
        private int resolution;
        private Guid guid;
        private string locale;
        /// <summary>
        /// Stored under the "publish" attribute; Int32.MaxValue is the default written as absence.
        /// </summary>
        private int order;

        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }

        public byte[] TemplateBody
        {
            get { return templateBody; }
            set { templateBody = value; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public ImageProcList ImageProcessors
        {
            get { return imageProcessors; }
            set { imageProcessors = value; }
        }

        public int Resolution
        {
            get { return resolution; }
            set { resolution = value; }
        }

        /// <summary>
        /// Lazy: the nested loops run only as the caller enumerates, yielding each top-level
        /// field's leaves in field order.
        /// </summary>
        public IEnumerable<TemplateField> LeafFields
        {
            get
            {
                foreach (TemplateField field in Fields)
                    foreach (TemplateField leaf in field.GetLeafFields())
                        yield return leaf;
            }
        }

        /// <summary>
        /// Leaves imageProcessors null, unlike the tag constructor, which always creates a list.
        /// </summary>
        public WorkTemplate(): base(FieldValueType.None, null, null)
        {
            Required = true;
        }

        public static WorkTemplate Load(string filename)
        {
            // Layout must match Save: BinaryReader.ReadString reads the length-prefixed XML, then
            // ReadInt32 reads the body length.
            using (BinaryReader reader = new BinaryReader(
                new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read)))
            {
                WorkTemplate res = new WorkTemplate(
                    SimpleXmlTag.OpenString(reader.ReadString()));

                int templateBodyLength = reader.ReadInt32();
                res.templateBody = new byte[templateBodyLength];
                reader.Read(res.TemplateBody, 0, templateBodyLength);
                // Remembers the source path; Clone clears it.
                res.filename = filename;
                return res;
            }
        }

        public void Save(string filename)
        {
            // FileMode.Create truncates an existing file; templateBody must be non-null because
            // its Length is written.
            using (BinaryWriter writer = new BinaryWriter(
                new FileStream(filename, FileMode.Create, FileAccess.ReadWrite, FileShare.None)))
            {
                SimpleXmlTag tag = SimpleXmlTag.Create("template");
                Save(tag);
                writer.Write(tag.ToString());
                writer.Write(templateBody.Length);
                writer.Write(templateBody, 0, templateBody.Length);
            }
        }

        /// <summary>
        /// LoadRules runs before the name check, so rule parsing sees the tag first.
        /// </summary>
        public WorkTemplate(SimpleXmlTag tag): base(tag)
        {
            Required = true;
            LoadRules(tag);

            tag.AssertAttr("name", "непустое значение");

            Name = tag.Get("name", (string) null);
            // Caption falls back to Name, so a tag without "caption" shows its name.
            Caption = tag.Get("caption", Name);
            guid = tag.Get("guid", Guid.Empty);
            enabled = tag.Get("enabled", true);
            resolution = tag.Get("resolution", 300);
            locale = tag.Get("locale", (string) null);
            // The "publish" attribute feeds Order; without it the order is Int32.MaxValue.
            order = tag.Get("publish", Int32.MaxValue);

            if (tag.Contains("imageprocs"))
                imageProcessors = new ImageProcList(tag["imageprocs"]);
            else
                imageProcessors = new ImageProcList();
        }

        /// <summary>
        /// Writes only non-default values (enabled false, resolution other than 300, locale set,
        /// order other than Int32.MaxValue), so reloading through the tag constructor restores the
        /// same defaults; guid is always written.
        /// </summary>
        public override void Save(SimpleXmlTag tag)
        {
            tag.Set("guid", guid);
            if (!enabled)
                tag.Set("enabled", enabled);
            if (resolution != 300)
                tag.Set("resolution", resolution);
            if (locale != null)
                tag.Set("locale", locale);
            if (order != Int32.MaxValue)
                tag.Set("publish", order);

            // An empty list is omitted; the tag constructor turns a missing "imageprocs" tag back
            // into an empty list.
            if (imageProcessors != null && imageProcessors.Count > 0)
                imageProcessors.Save(tag.Add("imageprocs"));

            base.Save(tag);
        }

        public Guid Guid
        {
            get { return guid; }
            set { guid = value; }
        }

        public string Locale
        {
            get { return locale; }
            set { locale = value; }
        }

        public int Order
        {
            get { return order; }
            set { order = value; }
        }

        /// <summary>
        /// Deep-copies fields, rules and image processors, but assigns the same TemplateBody array,
        /// so both templates share its bytes.
        /// </summary>
        public WorkTemplate Clone()
        {
            WorkTemplate o = new WorkTemplate();
            o.Caption = Caption;
            o.Enabled = Enabled;
            o.Filename = null;
            o.Guid = Guid;
            o.Multiple = Multiple;
            o.Name = Name;
            o.Original = Original;
            o.Parent = null;
            o.Required = Required;
            o.Resolution = Resolution;
            o.Locale = Locale;
            o.Order = Order;
            o.TemplateBody = TemplateBody;
            o.Type = FieldValueType.None;

            foreach (TemplateField i in Fields)
                o.Fields.Add(i.Clone(o));

            CloneRules(o);

            // When the source has no list, the clone's ImageProcessors stays null, from the
            // parameterless constructor.
            if (imageProcessors != null)
            {
                o.ImageProcessors = new ImageProcList();
                foreach (ImagePreprocessor imageProcessor in imageProcessors)
                    o.ImageProcessors.Add(imageProcessor.Clone());
            }

            return o;

        }
    }

    [Serializable]
    public class WorkTemplateList: List<WorkTemplate>
    {
        public WorkTemplateList(): base()
        {
        }

        /// <summary>
        /// Linear search comparing Name with ==; true on the first match.
        /// </summary>
        public bool Contains(string name)
        {
            foreach (WorkTemplate t in this)
                if (t.Name == name)
                    return true;
            return false;
        }

        /// <summary>
        /// Returns the first template whose Name equals name, or null when none does.
        /// </summary>
        public WorkTemplate this[string name]
        {
            get
            {
                foreach (WorkTemplate t in this)
                    if (t.Name == name)
                        return t;
                return null;
            }
        }

        /// <summary>
        /// Matches Caption rather than Name; returns the first hit, or null when none matches.
        /// </summary>
        public WorkTemplate FindByDisplayName(string name)
        {
            foreach (WorkTemplate t in this)
                if (t.Caption == name)
                    return t;
            return null;
        }
    }
}
