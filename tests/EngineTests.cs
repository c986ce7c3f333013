using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using FCEngineStub;
using TORLATIX.Objects;
using TORLATIX.PassportReaderSdk;
using TORLATIX.Recognition;
using TORLATIX.Recognition.ParallelWorker;
using TORLATIX.TemplateStorage;
using TORLATIX.Tools.Xml;
using Xunit;
using InitParams = TORLATIX.Recognition.InitParams;
using License = TORLATIX.Recognition.License;

namespace TORLATIX.Tests
{
    /// <summary>Pages that the tests draw, read with the example's template (its body is the engine stand-in's definition)</summary>
    public static class Pages
    {
        /// <summary>
        /// Unset in the environment gives null, and Path.Combine in EnginePath then throws
        /// ArgumentNullException, so every test that needs the engine fails there.
        /// </summary>
        public static string Product { get { return Environment.GetEnvironmentVariable("PASSPORTREADER_PRODUCT"); } }
        public static string EnginePath { get { return Path.Combine(Product, "Engine", "Bin"); } }

        public static WorkTemplate Template()
        {
            // CodeBase is a file URI, so LocalPath turns it into a plain path; the example
            // template lies four folders above the test assembly's folder.
            string root = Path.GetDirectoryName(new Uri(typeof(Pages).Assembly.CodeBase).LocalPath);
            WorkTemplate template;
            Assert.True(TemplateInstaller.LoadTemplate(Path.Combine(root, "..", "..", "..", "..", "example", "template"), out template).CanContinue);
            return template;
        }

        /// <summary>
        /// An installed product of its own: the stand-in engine, the passport template, and Modules/Recognition
        /// holding a module (ModuleStorage loads the first folder it is given, whichever test gives it)
        /// </summary>
        public static string ProductWithModule()
        {
            // The layout copies an installed product: only the engine's dlls go into Engine/Bin,
            // the test assembly becomes Modules/Recognition/module.dll, and the template is saved
            // under Templates.
            string root = Templates.TempFolder();
            string bin = Path.Combine(root, "Engine", "Bin");
            Directory.CreateDirectory(bin);
            foreach (string file in Directory.GetFiles(EnginePath, "*.dll"))
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
            Directory.CreateDirectory(Path.Combine(root, "Modules", "Recognition"));
            File.Copy(typeof(TestModule).Assembly.Location, Path.Combine(root, "Modules", "Recognition", "module.dll"));
            Directory.CreateDirectory(Path.Combine(root, "Templates"));
            Template().Save(Path.Combine(root, "Templates", "Passport_RU.drdot"));
            return root;
        }

        /// <summary>A folder of installed templates holding the passport template</summary>
        public static string TemplatesFolder()
        {
            string dir = Templates.TempFolder();
            Template().Save(Path.Combine(dir, "Passport_RU.drdot"));
            return dir;
        }

        /// <summary>A passport page (176 x 125 mm) at 300 dpi; ink is the text's colour</summary>
        public static Bitmap Draw(string anchor, string surname, string birth, string number, Color ink)
        {
            // 176 x 125 mm at 300 dpi: 176 / 25.4 * 300 = 2078.7, rounded to 2079; 125 / 25.4 *
            // 300 = 1476.4, rounded to 1476. The recognised image is expected at exactly this
            // size.
            Bitmap page = new Bitmap(2079, 1476, PixelFormat.Format24bppRgb);
            page.SetResolution(300, 300);
            using (Graphics g = Graphics.FromImage(page))
            using (Font font = new Font("DejaVu Sans", 112, FontStyle.Bold, GraphicsUnit.Pixel))
            using (Brush brush = new SolidBrush(ink))
            {
                g.Clear(Color.White);
                // Rows start at y 80, 360, 620 and 880 with 112-pixel glyphs. The Surname row at x
                // 80, y 360 lies inside the field rect 40..1320 by 330..550 that the tests assert.
                g.DrawString(anchor, font, brush, 80, 80);
                g.DrawString(surname, font, brush, 80, 360);
                g.DrawString(birth, font, brush, 80, 620);
                g.DrawString(number, font, brush, 80, 880);
                // A dark block with no text at x 1500..1900, y 380..880, on the page's right side.
                g.FillRectangle(Brushes.DimGray, 1500, 380, 400, 500);
            }
            return page;
        }

        public static string Save(Bitmap page)
        {
            // Each call gets its own temp folder, so the fixed name never collides with another
            // page.
            string file = Path.Combine(Templates.TempFolder(), "page.png");
            page.Save(file, ImageFormat.Png);
            return file;
        }

        /// <summary>An AppData folder whose scanners are Feeder, empty, and Flatbed, holding "first" and then the second image</summary>
        public static string Scanners(byte[] second)
        {
            // "Feeder" sorts before "Flatbed" in ordinal order, so it is source 0. It is left
            // empty.
            string appData = Templates.TempFolder();
            string flatbed = Path.Combine(appData, "Scanners", "Flatbed");
            Directory.CreateDirectory(Path.Combine(appData, "Scanners", "Feeder"));
            Directory.CreateDirectory(flatbed);
            // A scan only moves files, so "first" need not be an image. "1.png" sorts before
            // "2.png", so it is scanned first.
            File.WriteAllText(Path.Combine(flatbed, "1.png"), "first");
            File.WriteAllBytes(Path.Combine(flatbed, "2.png"), second);
            return appData;
        }

        public static string Passport()
        {
            return Save(Draw("PASSPORT", "IVANOV", "12.03.1985", "450912", Color.Black));
        }
    }

    /// <summary>
    /// What RecognitionEngine.InitIn holds once the engine has loaded, given behind the licence: the loader refuses,
    /// so the stand-in's engine is made directly and set, with the rest, into the private fields
    /// </summary>
    public static class BehindLicence
    {
        static void Set(object target, string field, object value)
        {
            // A field renamed in the SDK makes GetField return null, and this line then throws
            // NullReferenceException at run time.
            target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        /// <summary>A SimpleRecognitionManager over the stand-in's engine; its templates come from its own LoadTemplates</summary>
        public static SimpleRecognitionManager Manager(string appDataPath, WorkTemplateStorage storage, RecognitionEngineParams parameters)
        {
            // Skips the constructor, which goes through the licence loader and throws (see
            // SimpleManagerIsRefusedThroughGetEngineLoader). Only the two fields set below are
            // filled; all others keep their defaults.
            SimpleRecognitionManager manager = (SimpleRecognitionManager)FormatterServices.GetUninitializedObject(typeof(SimpleRecognitionManager));
            Engine engine = new Engine(appDataPath);
            Set(manager, "engine", engine);
            Set(manager, "recognitionEngines", SimpleRecognitionManager.LoadTemplates(engine, storage, false, parameters));
            return manager;
        }

        /// <summary>The SDK as InitIn leaves it, with the options taken before (templates: the passport's folder)</summary>
        public static RecognitionEngine Init(RecognitionEngine sdk, string appDataPath = null, string templatesPath = null)
        {
            // The options are read from the SDK before its fields are set, so any option such as
            // EnablePreprocessedImageCoordinatesMode must be switched on before calling Init.
            FieldInfo newBehaviour = typeof(RecognitionEngine).GetField("_allowNewBehaviour", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo reprocessing = typeof(RecognitionEngine).GetField("_enableReProcessing", BindingFlags.NonPublic | BindingFlags.Instance);
            WorkTemplateStorage storage = WorkTemplateStorage.OpenLocal(templatesPath ?? Pages.TemplatesFolder(), false);
            SimpleRecognitionManager manager = Manager(appDataPath, storage, new RecognitionEngineParams { AllowNewBehaviour = (bool)newBehaviour.GetValue(sdk), EnableReprocessing = (bool)reprocessing.GetValue(sdk) });
            Set(sdk, "_imageProcessor", new ImageProcessor());
            Set(sdk, "_templateSet", storage);
            Set(sdk, "_recognitionManager", manager);
            Set(sdk, "scanMan", ScanMan.Create(manager));
            // Set last, after every field it stands for.
            Set(sdk, "_isInitialized", true);
            return sdk;
        }
    }

    public class LicenceTests
    {
        static InitParams Filled()
        {
            // Each call makes new temp folders for templates and AppData.
            return new InitParams { FCEnginePath = Pages.EnginePath, TemplatesPath = Pages.TemplatesFolder(), CustomerProjectId = "TEST-PROJECT", AppDataPath = Templates.TempFolder() };
        }

        [Fact] // jobs 1 and 20
        public void InitReachesTheEngineAndEndsInTheLicenceRefusal()
        {
            RecognitionEngine engine = new RecognitionEngine();
            InitParams filled = Filled();
            // Pointing at a product that holds a module makes the module start before the licence
            // refuses.
            filled.FCEnginePath = Path.Combine(Pages.ProductWithModule(), "Engine", "Bin");
            COMException e = Assert.Throws<COMException>(() => engine.Init(new TORLATIX.PassportReaderSdk.InitParams(filled)));
            Assert.Equal(1004, e.ErrorCode);
            Assert.Contains("the licence is not activated (project id 'TEST-PROJECT')", e.Message);
            Assert.False(engine.IsInitialized());
            // Started is a count over the whole test run. It holds only because tests run one at a
            // time and the module folder is loaded once.
            Assert.Equal(1, TestModule.Started);
        }

        [Fact] // job 11
        public void SimpleManagerIsRefusedThroughGetEngineLoader()
        {
            InitParams filled = Filled();
            COMException e = Assert.Throws<COMException>(() => new SimpleRecognitionManager(filled, WorkTemplateStorage.OpenStorage(filled.TemplatesPath), new RecognitionEngineParams()));
            Assert.Equal(EngineLoader.NotLicensed, e.ErrorCode);
            Assert.Contains("licence is not activated", e.Message);
        }

        [Fact] // job 12
        public void ParallelManagerIsRefusedThroughOutprocLoader()
        {
            InitParams filled = Filled();
            WorkTemplateStorage storage = WorkTemplateStorage.OpenStorage(filled.TemplatesPath);
            Exception refused = Assert.ThrowsAny<Exception>(() => new ParallelRecognitionManager(filled, storage, new RecognitionEngineParams()));
            // With the real engine path, the refusal must come from something other than the
            // missing-engine message.
            Assert.DoesNotContain("не найден", refused.Message);
            // The templates folder holds no engine, so this second call must fail with the
            // missing-engine message.
            filled.FCEnginePath = filled.TemplatesPath;
            Assert.StartsWith("Engine не найден в папке", Assert.ThrowsAny<Exception>(() => new ParallelRecognitionManager(filled, storage, new RecognitionEngineParams())).Message);
        }
    }

    public class RecognitionPipelineTests
    {
        static Dictionary<string, IFormsRecognitionEngine> Engines(RecognitionEngineParams parameters)
        {
            // Every call opens a fresh templates folder, so one test's engines are never reused by
            // another.
            return SimpleRecognitionManager.LoadTemplates(new Engine(null), WorkTemplateStorage.OpenStorage(Pages.TemplatesFolder()), false, parameters);
        }

        [Fact] // job 13
        public void MatchedPageIsReadWithTypedValuesAndSymbolRects()
        {
            RecognitionResult result = SimpleRecognitionManager.Recognize(null, Pages.Passport(), null, Engines(new RecognitionEngineParams()));
            Assert.True(result.Matched);
            Assert.Equal("Passport_RU", result.TemplateName);
            Assert.Equal(new[] { "Surname", "Birth", "Number", "Photo" }, result.Blocks.Select(b => b.Field.Name));
            ResultBlock surname = result["Surname"];
            Assert.Equal("IVANOV", surname.StringValue);
            Assert.Equal(new TORLATIX.Tools.Rect(40, 330, 1320, 550), surname.Rect);
            Assert.All(surname.TextValue, c => Assert.False(c.IsSuspicious));
            // Every character must lie within the drawn text (x from 80) and inside the Surname
            // field's rect.
            Assert.All(surname.TextValue, c => Assert.True(c.CharRect.Left >= 80 && c.CharRect.Right < 1320 && c.CharRect.Top >= 330 && c.CharRect.Bottom <= 550));
            // The characters come in reading order, left to right.
            Assert.True(surname.TextValue[1].CharRect.Left > surname.TextValue[0].CharRect.Left);
            Assert.Equal(new DateTime(1985, 3, 12), result["Birth"].DateValue);
            Assert.Equal("12.03.1985", result["Birth"].StringValue);
            Assert.Equal(450912, result["Number"].IntValue);
            Assert.True(result["Photo"].IsFound);
            Assert.Null(result["Photo"].TextValue);
            Assert.Equal(new Size(2079, 1476), result.Image.Size);
        }

        [Fact]
        public void BadGreyPageIsReprocessedInColour()
        {
            string pale = Pages.Save(Pages.Draw("PASSPORT", "IVANOV", "12.03.1985", "450912", Color.FromArgb(150, 150, 150)));
            // Ink at 150 grey is pale. The default parameters must allow reprocessing for this
            // read to succeed.
            Assert.Equal("IVANOV", SimpleRecognitionManager.Recognize(null, pale, null, Engines(new RecognitionEngineParams()))["Surname"].StringValue);
            // The same page with reprocessing switched off gives no result at all.
            Assert.Null(SimpleRecognitionManager.Recognize(null, pale, null, Engines(new RecognitionEngineParams { EnableReprocessing = false })));
        }

        [Fact]
        public void PdfPageIsRecognised()
        {
            // The JPEG goes into the PDF unchanged, because a DCTDecode stream holds JPEG bytes as
            // they are.
            MemoryStream jpeg = new MemoryStream();
            new Bitmap(Pages.Passport()).Save(jpeg, ImageFormat.Jpeg);
            string pdf = Path.Combine(Templates.TempFolder(), "passport.pdf");
            File.WriteAllBytes(pdf, PdfWithImage(jpeg.ToArray(), 2079, 1476));
            Assert.Equal("450912", SimpleRecognitionManager.Recognize(null, pdf, null, Engines(new RecognitionEngineParams()))["Number"].StringValue);
        }

        /// <summary>A one-page PDF showing a JPEG at 300 dpi</summary>
        static byte[] PdfWithImage(byte[] jpeg, int width, int height)
        {
            // Pixels at 300 dpi to PDF points: 2079 * 72 / 300 = 498.96 and 1476 * 72 / 300 =
            // 354.24.
            float w = width * 72f / 300, h = height * 72f / 300;
            // InvariantCulture keeps '.' as the decimal point; a culture with ',' would make the
            // numbers unreadable as PDF.
            string content = string.Format(System.Globalization.CultureInfo.InvariantCulture, "q {0} 0 0 {1} 0 0 cm /Im0 Do Q", w, h);
            MemoryStream pdf = new MemoryStream();
            // Offsets are added in object order 1 to 5, which is the order the xref table lists
            // them.
            List<long> offsets = new List<long>();
            Action<string> write = text => { byte[] b = Encoding.ASCII.GetBytes(text); pdf.Write(b, 0, b.Length); };
            write("%PDF-1.4\n");
            offsets.Add(pdf.Position); write("1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n");
            offsets.Add(pdf.Position); write("2 0 obj << /Type /Pages /Kids [3 0 R] /Count 1 >> endobj\n");
            offsets.Add(pdf.Position); write(string.Format(System.Globalization.CultureInfo.InvariantCulture, "3 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /XObject << /Im0 4 0 R >> >> /Contents 5 0 R >> endobj\n", w, h));
            offsets.Add(pdf.Position); write(string.Format("4 0 obj << /Type /XObject /Subtype /Image /Width {0} /Height {1} /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length {2} >>\nstream\n", width, height, jpeg.Length));
            pdf.Write(jpeg, 0, jpeg.Length); write("\nendstream endobj\n");
            // Length is in bytes; it equals content.Length only because the content is ASCII.
            offsets.Add(pdf.Position); write(string.Format("5 0 obj << /Length {0} >>\nstream\n{1}\nendstream endobj\n", content.Length, content));
            long xref = pdf.Position;
            // Entry 0 is the free head of the list. Each entry must be exactly 20 bytes: 10
            // digits, space, 5 digits, space, flag, space, newline.
            write("xref\n0 6\n0000000000 65535 f \n");
            foreach (long offset in offsets) write(offset.ToString("D10") + " 00000 n \n");
            // Size 6 counts objects 0 to 5. startxref is the byte offset of the "xref" keyword.
            write("trailer << /Size 6 /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return pdf.ToArray();
        }
    }

    public class ScanManTests
    {
        [Fact] // job 14
        public void ScannersKeepTheirSettingsAndScanTheNextImage()
        {
            string appData = Pages.Scanners(Encoding.ASCII.GetBytes("second"));
            string flatbed = Path.Combine(appData, "Scanners", "Flatbed");
            IRecognitionManager manager = BehindLicence.Manager(appData, WorkTemplateStorage.OpenStorage(Templates.TempFolder()), new RecognitionEngineParams());

            IScanMan scanMan = ScanMan.Create(manager);
            // Feeder and Flatbed: the empty source is still listed.
            Assert.Equal(2, scanMan.Count);
            Assert.Equal("Feeder", scanMan[0].Name);
            Assert.True(scanMan.Contains("Flatbed"));
            IScaner scanner = scanMan["Flatbed"];
            Assert.Equal(300, scanner.Settings.Resolution);
            scanner.Settings.Load(SimpleXmlTag.OpenString("<settings resolution='600' paper-size='Custom' paper-left='10' compression='Jpeg' brightness='70' picture-mode='Grayscale' interface-type='Twain'/>"));

            // Multi-page is off by default, so only the first file is taken. It is moved, leaving
            // one file in the source.
            string[] scanned = scanner.Scan();
            Assert.Equal("first", File.ReadAllText(scanned.Single()));
            Assert.Single(Directory.GetFiles(flatbed));

            // A new ScanMan over the same manager must read back the settings loaded above, so
            // Load must store them for the device.
            IScaner again = ScanMan.Create(manager)["Flatbed"];
            Assert.Equal(600, again.Settings.Resolution);
            Assert.Equal(ScanPaperSize.Custom, again.Settings.PaperSize);
            Assert.Equal(10, again.Settings.PaperLeft);
            Assert.Equal(ScanCompressionType.Jpeg, again.Settings.Compression);
            Assert.Equal(ScanPictureMode.Grayscale, again.Settings.PictureMode);
            SimpleXmlTag saved = SimpleXmlTag.Create("settings");
            again.Settings.Save(saved);
            Assert.Equal("70", saved.Get("brightness", ""));
            again.Settings.AllowMultiPages = true;
            Assert.Equal("second", File.ReadAllText(again.Scan().Single()));
            // Once the source is empty, a scan gives an empty list rather than throwing.
            Assert.Empty(again.Scan());
            scanMan.Dispose();
        }
    }

    public class SdkResultTests
    {
        static FieldsCollection Recognized(bool preprocessedCoordinates, out RecognitionEngine sdk)
        {
            sdk = new RecognitionEngine();
            if (preprocessedCoordinates)
                sdk.EnablePreprocessedImageCoordinatesMode();
            return (FieldsCollection)BehindLicence.Init(sdk).Recognize(Pages.Passport(), null);
        }

        [Fact] // job 5
        public void FieldsSymbolsXmlAndArraysAreRead()
        {
            RecognitionEngine sdk;
            FieldsCollection fields = Recognized(false, out sdk);
            Assert.Equal("Passport_RU", fields.Template);
            Assert.Equal(RotationType.NoRotation, fields.Rotation);
            Assert.Equal(4, fields.Count);
            IRecognizedField surname = fields.Field("Surname");
            // Name is the field's caption, not its id: fields are looked up by id and by caption
            // alike.
            Assert.Equal("Фамилия", surname.Name);
            Assert.Equal("IVANOV", fields.FieldValue("Surname", null));
            // A field the template lacks gives the default passed in.
            Assert.Equal("none", fields.FieldValue("Patronymic", "none"));
            Assert.Equal(100, surname.Quality);
            Assert.Equal(6, surname.Length);
            Assert.Equal("V", surname.Symbol(1).Value);
            Assert.True(surname.Symbol(1).Trusted);
            Assert.True(surname.Symbol(1).Left > surname.Symbol(0).Left);
            // The same rect as the pipeline's 40, 330, 1320, 550: 1320 - 40 = 1280 wide and 550 -
            // 330 = 220 high.
            Assert.Equal(new[] { 40, 330, 1280, 220 }, new[] { surname.Left, surname.Top, surname.Width, surname.Height });
            Assert.Throws<NotSupportedException>(() => surname.SaveTemp(ImageType.Png));
            Assert.True(fields.Contains("Дата рождения"));

            SimpleXmlTag xml = SimpleXmlTag.OpenString(fields.GetXml(SaveType.Base64, ImageType.Png));
            Assert.Equal("IVANOV", xml["field[@id='Surname']/value"].Get());
            Assert.Equal(330, xml["field[@id='Surname']/rect"].Get("t", 0));
            Bitmap photo = new Bitmap(new MemoryStream(Convert.FromBase64String(xml["field[@id='Photo']/value"].Get())));
            Assert.Equal(new Size(500, 600), photo.Size);

            IStringsArray array = fields.GetArray(SaveType.File, ImageType.Bmp);
            Assert.Equal("450912", array.Value("Number"));
            Assert.Equal(new Size(500, 600), new Bitmap(array.Value("Photo")).Size);
            // Without the preprocessed-coordinates mode the collection holds no image; compare the
            // 2079 x 1476 image when the mode is on.
            Assert.Null(fields.Image);
        }

        [Fact]
        public void FieldImagesAreSavedInEachFormatWithQualityAndResolution()
        {
            RecognitionEngine sdk;
            FieldsCollection fields = Recognized(true, out sdk);
            IRecognizedField photo = fields.Field("Photo");
            string dir = Templates.TempFolder();
            foreach (ImageType type in new[] { ImageType.Jpeg, ImageType.Png, ImageType.Tiff, ImageType.Bmp })
            {
                string file = Path.Combine(dir, "photo." + type);
                photo.SaveTo(file, type);
                Assert.Equal(new Size(500, 600), new Bitmap(file).Size);
            }
            // The format follows the ImageType, not the file's extension, so a ".Bmp" name gets
            // the same PNG bytes.
            photo.SaveTo(Path.Combine(dir, "photo.Bmp"), ImageType.Png);
            Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "photo.Png")), File.ReadAllBytes(Path.Combine(dir, "photo.Bmp")));
            sdk.Images.Dpi = 150;
            sdk.Images.Compression = 30;
            Bitmap small = new Bitmap(photo.SaveTemp(ImageType.Jpeg));
            // At Dpi 150 the photo is halved from 300 dpi: 500 x 600 becomes 250 x 300.
            Assert.Equal(new Size(250, 300), small.Size);
            Assert.Equal(new Size(2079, 1476), fields.Image.Size);
            Assert.NotEqual(IntPtr.Zero, fields.GetImage());
        }
    }
}
