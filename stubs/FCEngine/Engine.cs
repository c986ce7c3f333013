// Stand-in (stubs/) for FlexiCapture Engine: the engine object, its licence (never activated) and languages.
// Tests create it directly, behind the loader's licence refusal.
using System;
using FCEngine;

namespace FCEngineStub
{
    public partial class Engine : IEngine
    {
        readonly string appDataPath;

        static Engine()
        {
            Bridge.Register();
        }

        /// <param name="appDataPath">folder of the engine's data; its Scanners sub-folder holds the scan sources</param>
        public Engine(string appDataPath)
        {
            this.appDataPath = appDataPath;
        }

        public string ApplicationTitle { get; set; }
        public MessagesLanguageEnum MessagesLanguage { get; set; }

        public ILicense CurrentLicense
        {
            get { return new License(); }
        }

        public IPredefinedLanguages PredefinedLanguages
        {
            get { return new Languages(); }
        }

        public IFlexiCaptureProcessor CreateFlexiCaptureProcessor()
        {
            return new Processor();
        }

        public IDocumentDefinition CreateDocumentDefinition()
        {
            return new DocumentDefinition();
        }

        public IImageProcessingTools CreateImageProcessingTools()
        {
            return new ImageTools();
        }

        public IImageLoadingParams CreateImageLoadingParams()
        {
            return new ImageLoadingParams();
        }

        public ICharParams CreateCharParams()
        {
            return new CharParams();
        }

        public ScanManager CreateScanManager()
        {
            return new ScanManagerStub(System.IO.Path.Combine(appDataPath ?? "", "Scanners"));
        }

        public void WarmUp()
        {
        }
    }

    /// <summary>The engine's licence: not activated, no units, one core</summary>
    public partial class License : ILicense
    {
        public bool IsActivated { get { return false; } }
        public string SerialNumber { get { return ""; } }
        public int RemainingUnits { get { return 0; } }
        public int AllowedCoresCount { get { return 1; } }

        public bool ExpirationDate(out int Year, out int Month, out int Day)
        {
            Year = Month = Day = 0;
            return false;
        }
    }

    /// <summary>Languages known to the OCR (tesseract's eng and rus)</summary>
    public partial class Languages : IPredefinedLanguages
    {
        static readonly string[] names = { "English", "Russian" };

        public int Count { get { return names.Length; } }

        public ILanguage Item(int Index)
        {
            return new Language(names[Index]);
        }

        public ILanguage FindLanguage(string InternalName)
        {
            return Array.IndexOf(names, InternalName) < 0 ? null : new Language(InternalName);
        }
    }

    public partial class Language : ILanguage
    {
        public Language(string name)
        {
            InternalName = name;
        }

        public string InternalName { get; private set; }
    }

    public partial class ProcessingError : IProcessingError
    {
        readonly string message;

        public ProcessingError(string message)
        {
            this.message = message;
        }

        public string MessageText()
        {
            return message;
        }
    }
}
