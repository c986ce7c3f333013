// Stand-in (stubs/) for FlexiCapture Engine's processor and document definitions. A definition is the stand-in's
// own plain XML (the body of a template), its places in pixels of the page at 300 dpi:
//   <definition name="{template guid}">
//     <anchor text="PASSPORT" l="" t="" w="" h=""/>           where the anchor's text stands on a page scanned in place
//     <field name="PP_Surname" type="Text" l="" t="" w="" h=""/>   type: Text, Number, DateTime, Currency, Boolean, Picture, Choice
//   </definition>
// The stand-in finds the document on the page, as the engine does: a page whose anchor text is read in the anchor's
// region lies in place and its fields are read at their places. Otherwise it looks for the anchor's text over the
// whole page; where it is found, the fields are read at their places moved by as much as the text's first letter
// lies from the anchor region's corner (the region's margin before the text aside).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using FCEngine;

namespace FCEngineStub
{
    public partial class DocumentDefinition : ComObject, IDocumentDefinition, ICustomStorage
    {
        public string Name { get; set; }
        /// <summary>Never enabled: the licence is not activated</summary>
        public bool IsEnabled { get { return false; } set { } }

        // a ComObject is reached through a proxy that calls members but reads no fields: properties only
        readonly List<FieldDefinition> fields = new List<FieldDefinition>();
        public string AnchorText { get; private set; }
        public Rectangle AnchorRegion { get; private set; }
        public List<FieldDefinition> Fields { get { return fields; } }

        public void LoadFromStream(IReadStream stream)
        {
            Load(Streams.ReadAll(stream));
        }

        public void LoadFromFile(string Path)
        {
            Load(File.ReadAllBytes(Path));
        }

        public void Load(byte[] body)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(new MemoryStream(body));
            XmlElement root = doc.DocumentElement;
            Name = root.GetAttribute("name");
            XmlElement anchor = root["anchor"];
            if (anchor != null)
            {
                AnchorText = anchor.GetAttribute("text");
                AnchorRegion = Region(anchor);
            }
            foreach (XmlElement field in root.GetElementsByTagName("field"))
                fields.Add(new FieldDefinition(field.GetAttribute("name"), (FieldValueTypeEnum)Enum.Parse(typeof(FieldValueTypeEnum), "FVT_" + field.GetAttribute("type")), Region(field)));
        }

        static Rectangle Region(XmlElement e)
        {
            return new Rectangle(int.Parse(e.GetAttribute("l")), int.Parse(e.GetAttribute("t")), int.Parse(e.GetAttribute("w")), int.Parse(e.GetAttribute("h")));
        }

        /// <summary>
        /// Where the document stands on the page, as an offset from its places: none when the anchor's text (case, spaces
        /// and punctuation aside) is read in its region, the found text's offset when it is read elsewhere on the page,
        /// null when it is read nowhere
        /// </summary>
        public Point? Find(Bitmap page)
        {
            string anchor = Normalize(AnchorText);
            string read = Normalize(Text(Ocr.Read(page, AnchorRegion)));
            if (read.Length > 0 && read.Contains(anchor))
                return Point.Empty;
            List<OcrChar> letters = Ocr.Read(page, new Rectangle(Point.Empty, page.Size)).FindAll(c => char.IsLetterOrDigit(c.Value));
            int at = anchor.Length > 0 ? Normalize(Text(letters)).IndexOf(anchor, StringComparison.Ordinal) : -1;
            if (at < 0)
                return null;
            return new Point(letters[at].Box.Left - AnchorRegion.Left, letters[at].Box.Top - AnchorRegion.Top);
        }

        static string Normalize(string text)
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            foreach (char c in text)
                if (char.IsLetterOrDigit(c))
                    s.Append(char.ToUpperInvariant(c));
            return s.ToString();
        }

        public static string Text(List<OcrChar> chars)
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            foreach (OcrChar c in chars)
                s.Append(c.Value);
            return s.ToString();
        }
    }

    public partial class FieldDefinition : IFieldDefinition
    {
        public FieldDefinition(string name, FieldValueTypeEnum type, Rectangle region)
        {
            Name = name;
            ValueType = type;
            Region = region;
        }

        public string Name { get; private set; }
        public string Caption { get { return Name; } }
        public FieldValueTypeEnum ValueType { get; set; }
        public Rectangle Region { get; private set; }
    }

    /// <summary>
    /// The processor: definitions resolved through the reference manager, images queued from files, a custom
    /// source or images; each RecognizeNextDocument takes the next image and matches it against the definitions
    /// </summary>
    public partial class Processor : ComObject, IFlexiCaptureProcessor
    {
        IReferenceManager references;
        IImageLoadingParams loadingParams = new ImageLoadingParams();
        readonly List<DocumentDefinition> definitions = new List<DocumentDefinition>();
        readonly Queue<Func<PageImage>> images = new Queue<Func<PageImage>>();
        IImageSource source;
        IProcessingError lastError;

        public void SetReferenceManager(IReferenceManager ReferenceManager)
        {
            references = ReferenceManager;
        }

        public void AddDocumentDefinitionFile(string DocumentDefinitionFilePath)
        {
            DocumentDefinition definition = new DocumentDefinition();
            IFileAdapter file = references != null ? references.ResolveReference(DocumentDefinitionFilePath) : null;
            if (file != null && file.GetMarshallingType() == FileMarshallingTypeEnum.FMT_MarshalByValue)
                definition.LoadFromStream(file.GetFileStream());
            else
                definition.LoadFromFile(file != null ? file.GetFileReference() : DocumentDefinitionFilePath);
            definitions.Add(definition);
        }

        public void SetImageLoadingParams(IImageLoadingParams ImageLoadingParams)
        {
            loadingParams = ImageLoadingParams;
        }

        public void SetCustomImageSource(IImageSource ImageSource)
        {
            source = ImageSource;
        }

        public void AddImageFile(string ImageFilePath)
        {
            images.Enqueue(() => (PageImage)new ImageFile(File.ReadAllBytes(ImageFilePath)).OpenImagePage(0));
        }

        public void AddImage(IImage Image)
        {
            images.Enqueue(() => (PageImage)Image);
        }

        public void PrepareProcessing()
        {
        }

        public void ResetProcessing()
        {
            images.Clear();
            source = null;
        }

        PageImage nextImage()
        {
            if (images.Count > 0)
                return images.Dequeue()();
            if (source == null)
                return null;
            IImage image = source.GetNextImage();
            if (image != null)
                return (PageImage)image;
            IFileAdapter file = source.GetNextImageFile();
            if (file == null)
                return null;
            byte[] data = file.GetMarshallingType() == FileMarshallingTypeEnum.FMT_MarshalByValue
                ? Streams.ReadAll(file.GetFileStream()) : File.ReadAllBytes(file.GetFileReference());
            return (PageImage)new ImageFile(data).OpenImagePage(0);
        }

        public IDocument RecognizeNextDocument()
        {
            lastError = null;
            PageImage image;
            try
            {
                image = nextImage();
            }
            catch (Exception e)
            {
                lastError = new ProcessingError(e.Message);
                return null;
            }
            if (image == null)
            {
                lastError = new ProcessingError("No image to process");
                return null;
            }
            ImageDocument page = new ImageDocument(image, loadingParams.UseVersion9Binarization);
            foreach (DocumentDefinition definition in definitions)
            {
                Point? offset = definition.Find(page.BlackWhite.Bitmap);
                if (offset != null)
                    return new Document(definition, page, offset.Value);
            }
            return new Document(null, page, Point.Empty);
        }

        public IProcessingError GetLastProcessingError()
        {
            return lastError;
        }
    }
}
