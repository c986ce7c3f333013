/*
 * Recognizes one image at a time against a registered template and turns the engine's document
 * into a RecognitionResult. Create builds an instance and installs one template; WarmUp may be
 * called; then Recognize takes a stream or a file path. Recognize gets a document from the shared
 * processor. If too many text fields came back empty, it recognizes again from the colour image
 * and keeps the better result. It then renders the page to a bitmap and passes the document,
 * template and bitmap to RecognitionResultCreator. The processor and reference manager are set up
 * in the constructor and detached in Dispose.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using TORLATIX.Objects;
using TORLATIX.Tools;
using FCEngine;

namespace TORLATIX.Recognition
{
    public class FormsRecognitionEngine : IFormsRecognitionEngine, IDisposable
    {
        /// <summary>
        /// Raised after image recognition in Recognize, on the calling thread.
        /// </summary>
        public event StepCompleteEventHandler StepCompleted;

        private FCEngine.IEngine _engine;
        private EngineInfo _engineInfo;
        private IFlexiCaptureProcessor processor;
        /// <summary>
        /// Resolves template references for the processor. SetTemplate registers templates here,
        /// and the constructor points the processor at it.
        /// </summary>
        private ReferenceManager manager = new ReferenceManager();
        /// <summary>
        /// Keyed by template Guid string. Recognize looks up the matched template by the document
        /// definition name, so that name must equal one of these keys.
        /// </summary>
        SortedList<string, WorkTemplate> templates = new SortedList<string, WorkTemplate>();
        private RecognitionEngineParams recognitionParams = new RecognitionEngineParams();
        /// <summary>
        /// Moves from None to Single on the first SetTemplate; any later SetTemplate call then
        /// throws.
        /// </summary>
        private TemplateMode mode = TemplateMode.None;

        enum TemplateMode
        {
            None,
            Single,
            Multiple,
        }

        public RecognitionEngineParams Params
        {
            get { return recognitionParams; }
            set { recognitionParams = value; }
        }

        private bool _isServer = false;
        /// <summary>
        /// Tracks processor preparation for this instance only. The engine-wide warm-up is tracked
        /// separately by EngineInfo.
        /// </summary>
        private bool warmedUp = false;

        internal FormsRecognitionEngine(IEngine engine, EngineInfo engineInfo, bool isServer)
        {
            _engine = engine;
            _engineInfo = engineInfo;
            _isServer = isServer;

            // Image loading starts with the default binarization; Recognize switches it on only
            // for the reprocessing pass.
            processor = engine.CreateFlexiCaptureProcessor();
            setupImageLoadingParams(false);
            processor.SetReferenceManager(manager);
        }

        /// <summary>
        /// Builds an instance and installs its single template, so the result is ready for WarmUp
        /// and Recognize.
        /// </summary>
        public static IFormsRecognitionEngine Create(WorkTemplate template, IEngine engine, EngineInfo engineInfo, bool isServer)
        {
            FormsRecognitionEngine frc = new FormsRecognitionEngine(engine, engineInfo, isServer);
            frc.SetTemplate(template);
            return frc;
        }

        /// <summary>
        /// Detaches the reference manager before the COM processor is released; the engine passed
        /// to the constructor is not released here.
        /// </summary>
        public void Dispose()
        {
            processor.SetReferenceManager(null);
            Marshal.ReleaseComObject(processor);
        }

        private void FireStepCompleted(RecognitionStep step)
        {
            if (StepCompleted != null)
                StepCompleted(this, new StepCompleteEventArgs(step));
        }

        public int Count { get { return templates.Count; } }

        /// <summary>
        /// Throws ArgumentException on any call after the first, because mode is then no longer
        /// None.
        /// </summary>
        public void SetTemplate(WorkTemplate template)
        {
            lock (processor)
            {
                if (mode != TemplateMode.None)
                    throw new ArgumentException("Single Template already set");
                mode = TemplateMode.Single;
            }
            templates.Add(template.Guid.ToString(), template);
            // Registers the template with the manager and gives the returned reference to the
            // processor as its definition file.
            processor.AddDocumentDefinitionFile(manager.AddTemplate(template));
        }

        private void checkResolution(int resolution, int expected)
        {
            if (resolution != expected)
            {
                throw new InvalidOperationException("Invalid image resolution. Please set " + expected + " dpi");
            }
        }

        /// <summary>
        /// Uses a double-checked lock on the type so the engine warm-up runs once per EngineInfo,
        /// even when callers run concurrently. It then prepares this instance's processor once. A
        /// failure in PrepareProcessing is only traced, and warmedUp is still set, so preparation
        /// is not tried again.
        /// </summary>
        public void WarmUp()
        {
            if (!_engineInfo.IsWarmedUp)
            {
                lock (typeof(FormsRecognitionEngine))
                {
                    if (!_engineInfo.IsWarmedUp)
                    {
                        _engine.WarmUp();
                        _engineInfo.IsWarmedUp = true;
                    }
                }
            }
            if (!warmedUp)
            {
                try
                {
                    lock (typeof(FormsRecognitionEngine))
                    {
                        processor.PrepareProcessing();
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                }
                warmedUp = true;
            }
        }

        /// <summary>
        /// Presents one .NET stream to the engine as an image source that yields a single file,
        /// itself, passed by value. Close drops the stream reference, after which GetNextImageFile
        /// returns null and the source counts as finished.
        /// </summary>
        private class ImageSourceFromStream : IImageSource, IFileAdapter, IReadStream
        {
            private Stream stream;

            public ImageSourceFromStream(Stream stream)
            {
                this.stream = stream;
            }

            public string GetName()
            {
                return "Stream";
            }

            public IFileAdapter GetNextImageFile()
            {
                if (stream != null)
                    return this;
                else
                    return null;
            }

            /// <summary>
            /// Images arrive only through the file route, so no decoded image is offered here.
            /// </summary>
            public IImage GetNextImage()
            {
                return null;
            }

            public FileMarshallingTypeEnum GetMarshallingType()
            {
                return FileMarshallingTypeEnum.FMT_MarshalByValue;
            }

            public string GetFileReference()
            {
                return "";
            }

            public FCEngine.IReadStream GetFileStream()
            {
                return this;
            }

            /// <summary>
            /// Returns the number of bytes actually read, which can be less than count at the end
            /// of the stream.
            /// </summary>
            public int Read(out byte[] data, int count)
            {
                data = new byte[count];
                return stream.Read(data, 0, count);
            }

            public void Close()
            {
                stream = null;
            }
        }

        abstract class Gdi32
        {
            protected Gdi32() { }

            [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
            internal static extern IntPtr DeleteObject(IntPtr hDc);
        }

        /// <summary>
        /// Opens only the first page of the stream or file and throws for a file with no pages. A
        /// page that is not already black-and-white is binarized in quick adaptive mode.
        /// </summary>
        private IImage getBWImage(Stream stream, string sourceFile)
        {
            IImageProcessingTools imageTools = _engine.CreateImageProcessingTools();

            IImageFile imageFile = null;
            if (stream != null)
                imageFile = imageTools.OpenImageFileFromStream(new ImageSourceFromStream(stream));
            else
                imageFile = imageTools.OpenImageFile(sourceFile);

            if (imageFile.PagesCount < 1)
                throw new InvalidOperationException("Invalid file");

            IImage image = imageFile.OpenImagePage(0);
            if (image.ImageColorType != ImageColorTypeEnum.ICT_BlackWhite)
                image = imageTools.Binarize(image, BinarizationModeEnum.BM_QuickAdaptive, false, false, 0);

            return image;
        }

        public RecognitionResult Recognize(Stream stream, string sourceFile, bool getSymbolData)
        {
            string hardcodedTabel = "feafb79a-c0c4-4dde-abd7-4ee5cbb686e0";

            // The starting position is kept so the stream can be sought back to it before the
            // reprocessing pass.
            long streamStart = 0;
            if (stream != null) streamStart = stream.Position;

            IDocument document = null;
            // Only when this template is registered is the page loaded and binarized up front and
            // handed to the processor as an image. Otherwise the processor loads the source
            // itself.
            if (templates.ContainsKey(hardcodedTabel))
            {
                IImage image = getBWImage(stream, sourceFile);
                document = recognize(stream, sourceFile, image);
            }

            else
            {
                document = recognize(stream, sourceFile, null);
            }
            // The result is null when the processor returned no document or a document with no
            // pages.
            if (document == null || document.Pages.Count == 0)
            {
                return null;
            }

            // Reprocessing runs only when it is enabled, the first pass is judged very bad, and
            // the first page is not already black-and-white.
            if (recognitionParams.EnableReprocessing && isRecognizedVeryBad(document)
                && document.Pages[0].Image.ImageColorType != ImageColorTypeEnum.ICT_BlackWhite)
            {
                try
                {
                    // Version 9 binarization is on only for the second pass; the finally block
                    // restores the default even if that pass throws.
                    setupImageLoadingParams(true);

                    if (stream != null)
                        stream.Seek(streamStart, SeekOrigin.Begin);
                    // The second pass hands the colour page image straight to the processor
                    // instead of reloading the source.
                    IDocument recheckedDocument = recognize(stream, sourceFile, document.Pages[0].Image.ColorImage);
                    document = chooseBestResult(document, recheckedDocument);
                }
                finally
                {
                    setupImageLoadingParams(false);
                }
            }

            // Fires for every document that reaches this point, including one with no matched
            // template.
            FireStepCompleted(RecognitionStep.ImageRecognized);

            // With no matched template, the result is null after a forced garbage collection.
            if (document.DocumentDefinition == null)
            {
                GC.Collect();
                return null;
            }

            // Throws KeyNotFoundException if the definition name is not one of the registered Guid
            // keys.
            WorkTemplate template = templates[document.DocumentDefinition.Name];

            FCEngine.IImageDocument docImage = document.Pages[0].Image;
            IImage bwImage = docImage.BlackWhiteImage;
            // For gray or colour pages, the colour image is rendered instead of the
            // black-and-white one.
            if (docImage.ImageColorType == ImageColorTypeEnum.ICT_Gray || docImage.ImageColorType == ImageColorTypeEnum.ICT_Color)
                bwImage = docImage.ColorImage;

            //construct image
            string tmpFile = "";
            Bitmap bmp = null;
            // In server mode, the page is written to a temporary CCITT Group 4 TIFF, read fully
            // into memory, and the file is always deleted. Otherwise a GDI bitmap handle is
            // converted directly and then closed.
            if (_isServer)
            {
                tmpFile = System.IO.Path.GetTempFileName();
                try
                {
                    bwImage.WriteToFile(tmpFile, ImageFileFormatEnum.IFF_Tif, null, ImageCompressionTypeEnum.ICT_CcittGroup4);

                    bmp = (Bitmap)System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(tmpFile)));
                }
                finally
                {
                    File.Delete(tmpFile);
                }
            }
            else
            {
                IHandle handle = bwImage.GetPicture(null, 0);
                bmp = System.Drawing.Image.FromHbitmap(handle.Handle);
                handle.CloseHandle();
            }

            // The bitmap's resolution is always set to 300 dpi, whatever the source resolution
            // was.
            bmp.SetResolution(300.0F, 300.0F);

            RecognitionResultCreator creator = new RecognitionResultCreator(_engine, recognitionParams);
            RecognitionResult recognitionResult = creator.GetUserResult(document, template, bmp);
            GC.Collect();

            return recognitionResult;
        }

        /// <summary>
        /// Loads the first registered template into a fresh document definition and returns its
        /// IsEnabled flag. Returns false when no template is registered. Each call registers the
        /// template with the manager again.
        /// </summary>
        public Boolean CheckTemplateIsLicensed()
        {
            if (templates.Count > 0)
            {
                IDocumentDefinition docDefinition = _engine.CreateDocumentDefinition();
                ICustomStorage cs = (ICustomStorage)docDefinition;
                String templateReference = manager.AddTemplate(templates.Values[0]);
                IFileAdapter file = manager.ResolveReference(templateReference);
                cs.LoadFromStream(file.GetFileStream());

                // IsEnabled = false => non licensed
                var licensed = docDefinition.IsEnabled;

                Marshal.ReleaseComObject(docDefinition);
                return licensed;
            }

            else
                return false;
        }

        /// <summary>
        /// With no image given, resets the processor and queues either the stream or the file path;
        /// with an image, queues just that image. A null document that comes with a processing
        /// error becomes an exception carrying the engine's message. Without an error, null is
        /// returned.
        /// </summary>
        private IDocument recognize(Stream stream, string sourceFile, IImage openedImage)
        {
            string originalPath = sourceFile;
            string correctedPath = sourceFile;
            try
            {
                if (openedImage == null)
                {
                    // For a single template, openPdfAsPng returns a temporary TIFF path for a PDF
                    // source. Otherwise it returns the same path, and the finally block deletes
                    // the path only when it changed.
                    if (templates.Count == 1)
                        correctedPath = openPdfAsPng(sourceFile);

                    processor.ResetProcessing();
                    if (stream != null)
                        processor.SetCustomImageSource(new ImageSourceFromStream(stream));
                    else
                        processor.AddImageFile(originalPath);

                    // This check runs after the image has been queued, and only on the path that
                    // loads from the source.
                    if (templates.Count == 0)
                        throw new InvalidOperationException("No templates provided");
                }
                else
                    processor.AddImage(openedImage);
                IDocument document = processor.RecognizeNextDocument();
                warmedUp = true;
                //проверяем на ошибки в обработчике (плагине!!!)
                if (document == null)
                {
                    IProcessingError lastError = processor.GetLastProcessingError();
                    if (lastError != null)
                    {
                        throw new Exception(lastError.MessageText());
                    }
                }

                // Stream input resets the processor after recognition as well as before it.
                if (stream != null)
                    processor.ResetProcessing();

                return document;
            }
            finally
            {
                if (correctedPath != sourceFile)
                    File.Delete(correctedPath);
                if (originalPath != sourceFile)
                    File.Delete(originalPath);
            }
        }

        /// <summary>
        /// Counts non-auxiliary text leaf fields of the matched template whose recognized value is
        /// empty. Fields missing from the document are not counted. A matched definition is
        /// required, since the template lookup throws otherwise.
        /// </summary>
        private int getEmptyFieldsCount(IDocument doc)
        {
            WorkTemplate template = templates[doc.DocumentDefinition.Name];

            int emptyFieldsCount = 0;
            foreach (TemplateField field in template.LeafFields)
            {
                if (!field.Auxiliary && field.Type == FieldValueType.Text)
                {
                    IField actualField = doc.Sections.FindFieldByNameRec(field.Original);

                    if (actualField != null)
                    {
                        if (actualField.Value.AsString.Length == 0)
                            emptyFieldsCount += 1;
                    }
                }
            }

            return emptyFieldsCount;
        }

        /// <summary>
        /// Example: two empty text fields make a document very bad and one does not. A document
        /// with no matched template is always very bad, and the count is then skipped.
        /// </summary>
        private bool isRecognizedVeryBad(IDocument doc)
        {
            if (doc.DocumentDefinition == null || getEmptyFieldsCount(doc) > 1)
                return true;
            return false;
        }

        /// <summary>
        /// Prefers whichever document matched a template. When both did, doc2 wins only with
        /// strictly fewer empty text fields, so with 3 empty fields against 3 the first document is
        /// kept.
        /// </summary>
        private IDocument chooseBestResult(IDocument doc, IDocument doc2)
        {
            if (doc2.DocumentDefinition == null)
                return doc;
            if (doc.DocumentDefinition == null)
                return doc2;

            if (getEmptyFieldsCount(doc2) < getEmptyFieldsCount(doc))
                return doc2;
            return doc;
        }

        private IDocument detectOrientationForPassportRu(IDocument doc)
        {
            const string ForeignRussianPassport = @"31848e41-375b-4c07-8486-e2d052802841";
            const string RussianPassport = @"65438878-002c-47f6-a420-269023b8d6ce";
            if (doc.DocumentDefinition == null ||
                templates.ContainsKey(ForeignRussianPassport) || templates.ContainsKey(RussianPassport))
            {
                IImage colorImage = doc.Pages[0].Image.ColorImage;
                IImageProcessingTools imageTools = _engine.CreateImageProcessingTools();
                ILanguage russian = _engine.PredefinedLanguages.FindLanguage("Russian");
                RotationTypeEnum rotation = imageTools.DetectOrientationByText(colorImage, russian);
                if (rotation != RotationTypeEnum.RT_NoRotation)
                {
                    if (rotation == RotationTypeEnum.RT_Clockwise)
                        rotation = RotationTypeEnum.RT_Counterclockwise;
                    else if (rotation == RotationTypeEnum.RT_Counterclockwise)
                        rotation = RotationTypeEnum.RT_Clockwise;

                    IImage correctedImage = imageTools.RotateImageByRotationType(colorImage, rotation);
                    processor.AddImage(correctedImage);
                    IDocument anotherDoc = processor.RecognizeNextDocument();
                    if (anotherDoc.DocumentDefinition != null)
                    {
                        if (doc.DocumentDefinition != null)
                        {
                            if (doc.DocumentDefinition.Name == ForeignRussianPassport ||
                                doc.DocumentDefinition.Name == RussianPassport)
                            {
                                return chooseBestDocumentByNumber(doc, anotherDoc);
                            }
                        }
                        return anotherDoc;
                    }
                }
            }
            return doc;
        }


        IDocument chooseBestDocumentByNumber(IDocument doc1, IDocument doc2)
        {
            IField number1 = doc1.Sections.FindFieldByNameRec("PP_Num");
            IField number2 = doc2.Sections.FindFieldByNameRec("PP_Num");
            if (number1 == null)
                return doc2;
            if (number2 == null)
                return doc1;
            string s1 = number1.Value.AsString;
            string s2 = number2.Value.AsString;
            if (s1.Length > s2.Length)
                return doc1;

            return doc2;
        }

        /// <summary>
        /// Corrects skew by black separators and by text, but not by black squares. Keeps image
        /// colour, and sets version 9 binarization as requested.
        /// </summary>
        private void setupImageLoadingParams(bool useVersion9Binarization)
        {
            IImageLoadingParams ilparams = _engine.CreateImageLoadingParams();
            ilparams.CorrectSkewByBlackSeparators = true;
            ilparams.CorrectSkewByBlackSquares = false;
            ilparams.CorrectSkewByText = true;
            ilparams.DiscardImageColor = false;
            ilparams.UseVersion9Binarization = useVersion9Binarization;
            processor.SetImageLoadingParams(ilparams);
        }

        /// <summary>
        /// Checks for a .pdf extension, ignoring case. For a PDF, it writes only the first page to
        /// a temporary CCITT Group 4 TIFF, releases the COM image objects and returns the temporary
        /// path. Any other path, including null, is returned unchanged.
        /// </summary>
        private string openPdfAsPng(string sourceFile)
        {
            if (sourceFile != null && sourceFile.EndsWith(".pdf", StringComparison.InvariantCultureIgnoreCase))
            {
                IImageFile imageFile = _engine.CreateImageProcessingTools().OpenImageFile(sourceFile);
                if (imageFile.PagesCount < 1)
                    throw new InvalidOperationException("Invalid file");

                IImage image = imageFile.OpenImagePage(0);
                string tmpFile = Path.GetTempFileName();
                image.WriteToFile(tmpFile, ImageFileFormatEnum.IFF_Tif, null, ImageCompressionTypeEnum.ICT_CcittGroup4);
                Marshal.ReleaseComObject(image);
                Marshal.ReleaseComObject(imageFile);

                return tmpFile;
            }

            return sourceFile;
        }
    }
}
