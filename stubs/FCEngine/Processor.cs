// Stand-in (stubs/) for FlexiCapture Engine's processor and document definitions. A definition is the stand-in's
// own plain XML (the body of a template):
//   <definition name="{template guid}">
//     <anchor text="PASSPORT" l="" t="" w="" h=""/>           a page matches when this text is read in the region
//     <field name="PP_Surname" type="Text" l="" t="" w="" h=""/>   type: Text, Number, DateTime, Currency, Boolean, Picture, Choice
//   </definition>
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

        /// <summary>The page matches when the anchor's text is read in its region (case, spaces and punctuation aside)</summary>
        public bool Matches(Bitmap page)
        {
            string read = Normalize(Text(Ocr.Read(page, AnchorRegion)));
            return read.Length > 0 && read.Contains(Normalize(AnchorText));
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
                if (definition.Matches(page.BlackWhite.Bitmap))
                    return new Document(definition, page);
            return new Document(null, page);
        }

        public IProcessingError GetLastProcessingError()
        {
            return lastError;
        }
    }
}
