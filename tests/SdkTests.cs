/*
 * Exercises the passport-reader SDK's RecognitionEngine through its public calls, in two groups.
 * SdkBeforeInitTests covers an engine that is not loaded: calls that refuse with "Engine not
 * loaded", Init rejecting bad parameters, the log levels and the object-safety answer.
 * SdkBehindLicenceTests starts the engine through BehindLicence.Init and checks document listing,
 * recognition from files, streams and photos, scanner choice and settings, the licence state, and
 * which calls are taken only before Init. Both groups read the SDK's log folder under local
 * application data, so log checks also see whatever earlier calls wrote there.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using TORLATIX.Objects;
using TORLATIX.PassportReaderSdk;
using TORLATIX.Tools.Logs;
using TORLATIX.Tools.Xml;
using Xunit;

namespace TORLATIX.Tests
{
    /// <summary>
    /// These tests run on engines that were never initialised or whose Init fails, so no scanner,
    /// template or licence setup is needed.
    /// </summary>
    public class SdkBeforeInitTests
    {
        /// <summary>
        /// The scanner test in the other class also uses this folder, to count the settings copies
        /// kept there.
        /// </summary>
        internal static string SdkLogDir()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"TORLATIX\PassportReader SDK");
        }

        static string ReadLog()
        {
            // FileShare.ReadWrite lets the log be read while another handle still holds it open
            // for writing. The whole log is returned, so Contains checks may also match lines from
            // earlier tests.
            using (var reader = new StreamReader(new FileStream(Path.Combine(SdkLogDir(), "PassportReader SDK.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }

        [Fact] // job 9
        public void CallsRefuseUntilInitAndOptionsAreTakenBefore()
        {
            RecognitionEngine engine = new RecognitionEngine();
            Assert.False(engine.IsInitialized());
            // Both option methods are called before Init and must not throw; the WarmUp test shows
            // the same calls fail once the engine is loaded.
            engine.EnablePreprocessedImageCoordinatesMode();
            engine.DisableReProcessingForBadImages();

            // Property getters are assigned to locals inside the lambdas because an Action body
            // must be a statement. Every call, getter or setter, must fail with the same exception
            // and message.
            Action[] calls = {
                () => { int q = engine.ImageQuality; },
                () => engine.ImageResolution = 300,
                () => { int c = engine.ScannersCount; },
                () => engine.ScannerName(0),
                () => { int s = engine.CurrentScanSource; },
                () => engine.CurrentScanSource = 0,
                () => engine.GetAvailableDocumentTypes(),
                () => engine.AllowedDocuments(),
                () => engine.DocumentFields("passport"),
                () => engine.SetScanSettingsXml("<settings/>"),
                () => engine.GetScanSettings(),
                () => engine.ScanAndRecognize(null),
            };
            foreach (Action call in calls)
                Assert.Equal("Engine not loaded", Assert.Throws<NotSupportedException>(call).Message);
            engine.Close();
        }

        [Fact] // job 1 (what Init answers before it reaches the engine)
        public void InitChecksItsParameters()
        {
            RecognitionEngine engine = new RecognitionEngine();
            // Errors must be logged so that the "Product is not properly installed" check against
            // ReadLog below has a line to find.
            engine.LogMode = (int)LogMode.LogErrors;
            // Init returns false rather than throwing when only one of the two paths is set, or
            // when it gets no parameters at all.
            Assert.False(engine.Init(new InitParams { FCEnginePath = "/opt/engine" }));
            Assert.False(engine.Init(new InitParams { TemplatesPath = "/opt/templates" }));
            Assert.False(engine.Init(null));
            Assert.Contains("Product is not properly installed", ReadLog());

            string root = Templates.TempFolder();
            // Both paths are set but point into an empty temp folder, so Init gets past the
            // parameter check and fails later.
            InitParams filled = new InitParams { FCEnginePath = Path.Combine(root, "Engine", "Bin"), TemplatesPath = root };
            // IntPtr.Size is 4 only in a 32-bit process. In any other process the engine refuses
            // to load and writes the reason to the log instead of throwing.
            if (IntPtr.Size != 4)
            {
                Assert.False(engine.Init(filled));
                Assert.Contains("Product should run in 32-bit mode", ReadLog());
                return;
            }
            // In a 32-bit process Init gets as far as looking for the engine modules. The missing
            // folder surfaces as a COMException with code 1004, and the engine stays
            // uninitialised.
            COMException e = Assert.Throws<COMException>(() => engine.Init(filled));
            Assert.Equal(1004, e.ErrorCode);
            Assert.Contains("Modules directory not found", e.Message);
            Assert.False(engine.IsInitialized());
        }

        [Fact] // job 8
        public void LogModesSwitchLevelsAndKeepCopiesOfInput()
        {
            RecognitionEngine engine = new RecognitionEngine();
            // The levels build on each other: LogWarnings turns on errors and warnings only,
            // LogInfo adds messages, and only LogAssert adds actions and images.
            engine.LogMode = (int)LogMode.LogWarnings;
            Assert.True(Log.WriteErrors && Log.WriteWarnings);
            Assert.False(Log.WriteMessages || Log.WriteActionsAndImages);
            engine.LogMode = (int)LogMode.LogInfo;
            Assert.True(Log.WriteMessages);
            Assert.False(Log.WriteActionsAndImages);

            engine.LogMode = (int)LogMode.LogAssert;
            Assert.Equal((int)LogMode.LogAssert, engine.LogMode);
            // A fresh Guid in the name makes the file pattern checked below match only this run's
            // copy.
            string scan = Path.Combine(Templates.TempFolder(), "scan-" + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllText(scan, "image");
            // Even when Recognize fails because the engine is not loaded, the call is logged. At
            // LogAssert, a copy of the input file is also kept in the log folder, under a name
            // ending in the scan's file name.
            Assert.Equal("Engine not loaded", Assert.Throws<NotSupportedException>(() => engine.Recognize(scan, null)).Message);
            string log = ReadLog();
            Assert.Contains("Recognize  ", log);
            Assert.Contains("[Error]: Product is not properly installed", log);
            Assert.Single(Directory.GetFiles(SdkLogDir(), "*." + Path.GetFileName(scan)));

            // LogOff clears all four switches, so later tests start with logging off.
            engine.LogMode = (int)LogMode.LogOff;
            Assert.False(Log.WriteErrors || Log.WriteWarnings || Log.WriteMessages || Log.WriteActionsAndImages);
        }

        [Fact] // job 10
        public void ObjectSafetyIsNotClaimedForUntrustedCallersOrData()
        {
            IObjectSafety safety = new RecognitionEngine();
            Guid iid = typeof(IRecognitionEngine).GUID;
            int supported, enabled;
            // The query succeeds and returns 0, but it reports no supported and no enabled safety
            // options.
            Assert.Equal(0, safety.GetInterfaceSafetyOptions(ref iid, out supported, out enabled));
            Assert.Equal(0, supported);
            Assert.Equal(0, enabled);
            // Asking to enable the options in mask 3 fails with a negative HRESULT, while a call
            // that enables none of them (enabled 0) returns 0.
            Assert.Equal(unchecked((int)0x80004005), safety.SetInterfaceSafetyOptions(ref iid, 3, 3));
            Assert.Equal(0, safety.SetInterfaceSafetyOptions(ref iid, 3, 0));
        }
    }

    /// <summary>The SDK's own calls past Init, begun behind the licence (BehindLicence)</summary>
    public class SdkBehindLicenceTests
    {
        [Fact] // job 2
        public void DocumentTypesAreListedInOrderWithTheirFields()
        {
            string templates = Pages.TemplatesFolder();
            WorkTemplate hidden = Pages.Template();
            // A second template is saved into the templates folder before Init so it is listed
            // alongside Passport_RU. Its order of Int32.MaxValue is what the checks below see
            // sorted last and marked hidden.
            hidden.Name = "Visa_RU";
            hidden.Caption = "Виза";
            hidden.Order = Int32.MaxValue;
            hidden.Guid = Guid.NewGuid();
            hidden.Save(Path.Combine(templates, "Visa_RU.drdot"));
            RecognitionEngine sdk = BehindLicence.Init(new RecognitionEngine(), null, templates);

            IDocumentTypeInfo[] types = sdk.GetAvailableDocumentTypes();
            // Types come out sorted by Order: Passport_RU has order 1 and Visa_RU has
            // Int32.MaxValue.
            Assert.Equal(new[] { "Passport_RU", "Visa_RU" }, types.Select(t => t.Name));
            Assert.Equal("Паспорт", types[0].Caption);
            Assert.Equal(1, types[0].Order);
            Assert.Equal("ru", types[0].Locale);
            Assert.False(types[0].IsHidden);
            Assert.True(types[1].IsHidden);
            // None of the listed types is enabled, and AllowedDocuments returns an empty list.
            Assert.All(types, t => Assert.False(t.IsEnabled));
            Assert.Equal(0, sdk.AllowedDocuments().Count);

            // Fields map a key to its caption. A document name that is not known throws
            // ArgumentOutOfRangeException instead of returning an empty list.
            IStringsArray fields = sdk.DocumentFields("Passport_RU");
            Assert.Equal(4, fields.Count);
            Assert.Equal("Дата рождения", fields.Value("Birth"));
            Assert.Throws<ArgumentOutOfRangeException>(() => sdk.DocumentFields("ID_KZ"));
            sdk.Close();
        }

        [Fact] // job 3
        public void FileAndStreamAreRecognisedByTemplateName()
        {
            RecognitionEngine sdk = BehindLicence.Init(new RecognitionEngine());
            string passport = Pages.Passport();
            // The second argument names the template to use; null lets the engine choose, as the
            // receipt and stream cases here show.
            Assert.Equal("IVANOV", sdk.Recognize(passport, "Passport_RU").FieldValue("Surname", null));
            using (Stream stream = File.OpenRead(passport))
                Assert.Equal("450912", sdk.Recognize(stream, "Passport_RU").FieldValue("Number", null));
            // A drawn page headed RECEIPT matches no template, so Recognize returns null rather
            // than throwing.
            Assert.Null(sdk.Recognize(Pages.Save(Pages.Draw("RECEIPT", "IVANOV", "", "", Color.Black)), null));
            // A comma-separated list of names is accepted, but every name in it must exist.
            // Visa_RU is not among the templates here, so the call fails and names it.
            Assert.StartsWith("Template Visa_RU not found", Assert.Throws<ArgumentOutOfRangeException>(() => sdk.Recognize(passport, "Passport_RU, Visa_RU")).Message);
            Assert.Equal("file not found", Assert.Throws<ArgumentException>(() => sdk.Recognize(passport + ".missing", null)).Message);
            sdk.Close();

            // job 1: once closed, calls answer as before Init, and Init starts anew
            Assert.Equal("Engine not loaded", Assert.Throws<NotSupportedException>(() => sdk.GetAvailableDocumentTypes()).Message);
            string root = Templates.TempFolder();
            // Init then runs its checks again from the start and fails at the missing modules
            // folder, as in InitChecksItsParameters.
            Assert.Equal(1004, Assert.Throws<COMException>(() => sdk.Init(new InitParams { FCEnginePath = Path.Combine(root, "Engine", "Bin"), TemplatesPath = root })).ErrorCode);
        }

        [Fact] // job 4
        public void PhotoIsRescaledTo300DpiAndRecognised()
        {
            RecognitionEngine sdk = BehindLicence.Init(new RecognitionEngine());
            // The 1300 x 922 photo holds the page in a 1040 x 738 rectangle, with white margins of
            // 130 and 92 pixels (10% of each side), so the page does not fill the image.
            Bitmap photo = new Bitmap(1300, 922);
            using (Bitmap page = Pages.Draw("PASSPORT", "IVANOV", "12.03.1985", "450912", Color.Black))
            using (Graphics g = Graphics.FromImage(photo))
            {
                g.Clear(Color.White);
                g.DrawImage(page, new Rectangle(130, 92, 1040, 738));
            }
            string file = Pages.Save(photo);
            // A new Bitmap is saved at the default 96 dpi, so the file and stream calls below get
            // an image that is not at 300 dpi.
            Assert.Equal(96, Image.FromFile(file).HorizontalResolution);
            Assert.Equal("IVANOV", sdk.RecognizePhoto(file, "Passport_RU").FieldValue("Surname", null));
            using (Stream stream = File.OpenRead(file))
                Assert.Equal("450912", sdk.RecognizePhoto(stream, null).FieldValue("Number", null));

            // This page has 300 dpi written into the PNG, so RecognizePhoto is also checked on an
            // image that already declares the target resolution.
            using (Stream stream = File.OpenRead(SavedAt300Dpi(Pages.Draw("PASSPORT", "PETROV", "01.02.1990", "123456", Color.Black))))
                Assert.Equal("PETROV", sdk.RecognizePhoto(stream, "Passport_RU").FieldValue("Surname", null));
            sdk.Close();
        }

        /// <summary>The page as PNG with its 300 dpi written in: a pHYs chunk (11811 px/m, its CRC) after the header</summary>
        static string SavedAt300Dpi(Bitmap page)
        {
            byte[] png = File.ReadAllBytes(Pages.Save(page));
            byte[] pHYs = { 0, 0, 0, 9, (byte)'p', (byte)'H', (byte)'Y', (byte)'s', 0, 0, 0x2E, 0x23, 0, 0, 0x2E, 0x23, 1, 0x78, 0xA5, 0x3F, 0x76 };
            string file = Path.Combine(Templates.TempFolder(), "page300.png");
            // Position 33 is just past the 8-byte PNG signature and the 25-byte IHDR chunk, so the
            // inserted chunk comes right after the header and before the image data.
            File.WriteAllBytes(file, png.Take(33).Concat(pHYs).Concat(png.Skip(33)).ToArray());
            return file;
        }

        [Fact] // job 6
        public void ScannersAreChosenSetAndScanned()
        {
            // The scanners come from the Pages helper, which is built from the passport page's
            // bytes.
            RecognitionEngine sdk = BehindLicence.Init(new RecognitionEngine(), Pages.Scanners(File.ReadAllBytes(Pages.Passport())));

            Assert.Equal(2, sdk.ScannersCount);
            Assert.Equal("Flatbed", sdk.ScannerName(1));
            // With two scanners the valid sources are 0 and 1, so 2 is refused.
            Assert.Throws<ArgumentOutOfRangeException>(() => sdk.CurrentScanSource = 2);
            sdk.CurrentScanSource = 1;
            Assert.Equal(1, sdk.CurrentScanSource);

            IStringsArray settings = sdk.GetScanSettings();
            Assert.Equal("300", settings.Value("resolution"));
            settings.Set("resolution", "600");
            // Settings are read as an IStringsArray, changed and written back as a whole.
            sdk.SetScanSettings(settings);
            // The XML form changes only the attributes it names; resolution stays at 600, as the
            // readback below confirms.
            sdk.SetScanSettingsXml("<settings brightness='70'/>");
            // A single call with three invalid attributes fails once and names every bad
            // attribute. The readback below shows that none of its values was applied.
            Exception bad = Assert.Throws<Exception>(() => sdk.SetScanSettingsXml("<settings brightness='150' resolution='250' paper-size='B7'/>"));
            Assert.Contains("brightness", bad.Message);
            Assert.Contains("resolution", bad.Message);
            Assert.Contains("paper-size", bad.Message);
            SimpleXmlTag xml = SimpleXmlTag.OpenString(sdk.GetScanSettingsXml());
            Assert.Equal("600", xml.Get("resolution", ""));
            Assert.Equal("70", xml.Get("brightness", ""));

            Assert.Equal("first", File.ReadAllText(sdk.Scan()));
            Assert.Equal("IVANOV", sdk.ScanAndRecognize("Passport_RU").FieldValue("Surname", null));
            // After one Scan and one ScanAndRecognize, a further Scan fails with code 1003.
            Assert.Equal(1003, Assert.Throws<COMException>(() => sdk.Scan()).ErrorCode);
            sdk.Close();

            // the full log and no source chosen: the first scanner is taken, its settings kept in the log
            string appData = Templates.TempFolder();
            // Scanners\Flatbed\1.png under the folder passed to BehindLicence.Init provides a
            // scanner named Flatbed with one page.
            Directory.CreateDirectory(Path.Combine(appData, "Scanners", "Flatbed"));
            File.Copy(Pages.Passport(), Path.Combine(appData, "Scanners", "Flatbed", "1.png"));
            RecognitionEngine logged = BehindLicence.Init(new RecognitionEngine(), appData);
            logged.LogMode = (int)LogMode.LogAssert;
            // The copies are counted before and after the call, so files left by earlier runs do
            // not affect the check.
            int kept = Directory.GetFiles(SdkBeforeInitTests.SdkLogDir(), "*.ScanSettings.xml").Length;
            // No source was chosen, so ScanAndRecognize takes the first scanner.
            Assert.Equal("IVANOV", logged.ScanAndRecognize(null).FieldValue("Surname", null));
            Assert.Equal(kept + 1, Directory.GetFiles(SdkBeforeInitTests.SdkLogDir(), "*.ScanSettings.xml").Length);
            logged.LogMode = (int)LogMode.LogOff;

            // An empty folder gives no scanners, and asking for scan settings then fails with code
            // 1002.
            RecognitionEngine none = BehindLicence.Init(new RecognitionEngine(), Templates.TempFolder());
            Assert.Equal(0, none.ScannersCount);
            Assert.Equal(1002, Assert.Throws<COMException>(() => none.GetScanSettingsXml()).ErrorCode);
        }

        [Fact] // job 7
        public void LicenceIsNotActivated()
        {
            ILicense licence = BehindLicence.Init(new RecognitionEngine()).CurrentLicense;
            int year, month, day;
            Assert.False(licence.IsActivated);
            Assert.Equal(0, licence.RemainingUnits);
            // With no activation there is no expiration date to report, so the out values are not
            // checked.
            Assert.False(licence.ExpirationDate(out year, out month, out day));
        }

        [Fact] // job 9
        public void WarmUpAfterInitAndOptionsAreNoLongerTaken()
        {
            RecognitionEngine sdk = BehindLicence.Init(new RecognitionEngine());
            // WarmUp runs after Init. The option methods that were accepted before Init now throw,
            // while recognition still works.
            sdk.WarmUp();
            Assert.Equal("This method must be called before the engine is initialized", Assert.Throws<Exception>(() => sdk.EnablePreprocessedImageCoordinatesMode()).Message);
            Assert.Throws<Exception>(() => sdk.DisableReProcessingForBadImages());
            Assert.Equal("IVANOV", sdk.Recognize(Pages.Passport(), null).FieldValue("Surname", null));
        }
    }
}
