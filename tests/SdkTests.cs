using System;
using System.IO;
using System.Runtime.InteropServices;
using TORLATIX.PassportReaderSdk;
using TORLATIX.Tools.Logs;
using Xunit;

namespace TORLATIX.Tests
{
    public class SdkBeforeInitTests
    {
        static string SdkLogDir()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"TORLATIX\PassportReader SDK");
        }

        static string ReadLog()
        {
            using (var reader = new StreamReader(new FileStream(Path.Combine(SdkLogDir(), "PassportReader SDK.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }

        [Fact] // job 9
        public void CallsRefuseUntilInitAndOptionsAreTakenBefore()
        {
            RecognitionEngine engine = new RecognitionEngine();
            Assert.False(engine.IsInitialized());
            engine.EnablePreprocessedImageCoordinatesMode();
            engine.DisableReProcessingForBadImages();

            Action[] calls = {
                () => { int q = engine.ImageQuality; },
                () => engine.ImageResolution = 300,
                () => { int c = engine.ScannersCount; },
                () => engine.ScannerName(0),
                () => { int s = engine.CurrentScanSource; },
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
            engine.LogMode = (int)LogMode.LogErrors;
            Assert.False(engine.Init(new InitParams { FCEnginePath = "/opt/engine" }));
            Assert.False(engine.Init(new InitParams { TemplatesPath = "/opt/templates" }));
            Assert.False(engine.Init(null));
            Assert.Contains("Product is not properly installed", ReadLog());

            string root = Templates.TempFolder();
            InitParams filled = new InitParams { FCEnginePath = Path.Combine(root, "Engine", "Bin"), TemplatesPath = root };
            if (IntPtr.Size != 4)
            {
                Assert.False(engine.Init(filled));
                Assert.Contains("Product should run in 32-bit mode", ReadLog());
                return;
            }
            COMException e = Assert.Throws<COMException>(() => engine.Init(filled));
            Assert.Equal(1004, e.ErrorCode);
            Assert.Contains("Modules directory not found", e.Message);
            Assert.False(engine.IsInitialized());
        }

        [Fact] // job 8
        public void LogModesSwitchLevelsAndKeepCopiesOfInput()
        {
            RecognitionEngine engine = new RecognitionEngine();
            engine.LogMode = (int)LogMode.LogWarnings;
            Assert.True(Log.WriteErrors && Log.WriteWarnings);
            Assert.False(Log.WriteMessages || Log.WriteActionsAndImages);
            engine.LogMode = (int)LogMode.LogInfo;
            Assert.True(Log.WriteMessages);
            Assert.False(Log.WriteActionsAndImages);

            engine.LogMode = (int)LogMode.LogAssert;
            Assert.Equal((int)LogMode.LogAssert, engine.LogMode);
            string scan = Path.Combine(Templates.TempFolder(), "scan-" + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllText(scan, "image");
            Assert.Equal("Engine not loaded", Assert.Throws<NotSupportedException>(() => engine.Recognize(scan, null)).Message);
            string log = ReadLog();
            Assert.Contains("Recognize  ", log);
            Assert.Contains("[Error]: Product is not properly installed", log);
            Assert.Single(Directory.GetFiles(SdkLogDir(), "*." + Path.GetFileName(scan)));

            engine.LogMode = (int)LogMode.LogOff;
            Assert.False(Log.WriteErrors || Log.WriteWarnings || Log.WriteMessages || Log.WriteActionsAndImages);
        }

        [Fact] // job 10
        public void ObjectSafetyAllowsUntrustedCallersAndData()
        {
            IObjectSafety safety = new RecognitionEngine();
            Guid iid = typeof(IRecognitionEngine).GUID;
            int supported, enabled;
            Assert.Equal(0, safety.GetInterfaceSafetyOptions(ref iid, out supported, out enabled));
            Assert.Equal(3, supported);
            Assert.Equal(3, enabled);
            Assert.Equal(0, safety.SetInterfaceSafetyOptions(ref iid, 3, 3));
        }
    }
}
