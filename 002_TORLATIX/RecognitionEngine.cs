/*
 * Exposes document recognition to COM clients. Initialization resolves the engine and template
 * folders, either from the caller's parameters or from an install directory read from the
 * registry. It then loads recognition modules, opens the template storage and builds one
 * recognition manager, from which a scanner manager is created. Scanning members pick a current
 * scanner on demand, falling back to the first one. The recognize members accept files or streams,
 * initialize on demand with null parameters, and wrap only matched results. At the most verbose
 * log level they also save inputs and results. The two configuration switches must be called
 * before Init, and Close releases the managers and clears the initialized flag that guards most
 * members.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using TORLATIX.Recognition;
using TORLATIX.Tools.Logs;
using TORLATIX.Tools.Xml;
using System.Runtime.Serialization.Formatters.Soap;
using System.Diagnostics;

namespace TORLATIX.PassportReaderSdk
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("704DF5E2-EAFC-4097-BC5A-BDA752A33122")]
    [ComDefaultInterface(typeof(IRecognitionEngine))]
    public class RecognitionEngine : IRecognitionEngine, IDisposable, IObjectSafety
    {
        /// <summary>
        /// Becomes CustomerProjectId when the caller passes no init parameters, or passes an object
        /// whose string properties are all null or empty.
        /// </summary>
        private const string projectId = "<customer-project-id>";
        /// <summary>
        /// Backs ImageQuality and ImageResolution. It is null until InitIn creates the processor
        /// and again after Close.
        /// </summary>
        internal ImageProcessor Images { get { return _imageProcessor; } set { _imageProcessor = value; } } 
      
        /// <summary>
        /// Created by InitIn from the resolved paths, the template storage and the pre-init
        /// switches. ScanMan is built on it, and Close disposes it after the scanner manager.
        /// </summary>
        private TORLATIX.Recognition.IRecognitionManager _recognitionManager = null;
        /// <summary>
        /// Set to true only as the last step of a successful InitIn and cleared first thing in
        /// Close. Almost every public member checks it, and the recognize members use it to decide
        /// whether to auto-initialize.
        /// </summary>
        private bool _isInitialized = false;
        /// <summary>
        /// Copied into the engine parameters during InitIn, so only
        /// EnablePreprocessedImageCoordinatesMode calls made before Init have any effect.
        /// </summary>
        private bool _allowNewBehaviour = false;
        private IScanMan scanMan = null;
        /// <summary>
        /// Null until CurrentScanSource is set or a scan or settings call falls back to scanner 0.
        /// Close resets it, so a re-initialized engine starts again from the first scanner.
        /// </summary>
        private IScaner currentScanner = null;
        private ImageProcessor _imageProcessor = null;
        private TORLATIX.TemplateStorage.WorkTemplateStorage _templateSet = null;
        /// <summary>
        /// Defaults to true and is copied into the engine parameters at InitIn.
        /// DisableReProcessingForBadImages clears it before initialization.
        /// </summary>
        private bool _enableReProcessing = true;
        /// <summary>
        /// When false, the LogMode setter still traces the request but keeps the previous level and
        /// all write flags.
        /// </summary>
        private bool _allowChangeLogLevel = true;
        /// <summary>
        /// Index last accepted by the CurrentScanSource setter. The getter returns 0 until a
        /// scanner is chosen explicitly, even if one was picked on demand.
        /// </summary>
        private int sourceIndex = 0;
        /// <summary>
        /// Starts at LogOff. Scan and the recognize members compare it against LogAssert to decide
        /// whether to save settings and result files.
        /// </summary>
        private int _logLevel = (int)TORLATIX.PassportReaderSdk.LogMode.LogOff;
        /// <summary>
        /// Holds the transformed bytes of the last ScanSettingsBuffer payload given to
        /// SetScanSettingsXml. It is null until such a payload arrives.
        /// </summary>
        private byte[] pwBuffer = null;

        /// <summary>
        /// IObjectSafety option flags. They can be combined, so caller plus data gives the value 3.
        /// </summary>
        public const int INTERFACESAFE_FOR_UNTRUSTED_CALLER = 1;
        public const int INTERFACESAFE_FOR_UNTRUSTED_DATA = 2;
        public const int S_OK = 0;
        /// <summary>
        /// The unchecked cast is needed because the HRESULT 0x80004005 is above int.MaxValue. It
        /// wraps to a negative int, which is how COM failure codes look as signed 32-bit values.
        /// </summary>
        public const int E_FAIL = unchecked((int)0x80004005);
        public const int INTERFACE_SUPPORTED = 3;

        /// <summary>
        /// Physical document sizes in millimetres, as width by height, keyed by template name.
        /// RecognizePhoto uses them to estimate how many pixels correspond to 300 dpi. The lookup
        /// is an exact, case-sensitive match, and unknown names fall back to the 125 by 176 page.
        /// Entries of 85.6 by 53.98 are the ID-1 card format.
        /// </summary>
        private Dictionary<string, SizeF> documentTypeToSizeMap = new Dictionary<string, SizeF>()
        {
            { "Passport_RU", new SizeF(125f, 176f) },
            { "DriverLicense_RU", new SizeF(85.6f, 53.98f) },
            { "ForeignPassport_RU", new SizeF(125f, 176f) },
            { "Passport_RU_Top", new SizeF(125f, 88.5f) },
            { "Passport_RU_Bottom", new SizeF(125f, 88.5f) },
            { "BirthCertificate_RU", new SizeF(174f, 248f) },
            { "Visa_RU", new SizeF(125f, 88.5f) },
            { "Passport_BY", new SizeF(125f, 176f) },
            { "Passport_TJ", new SizeF(125f, 176f) },
            { "Passport_UZ", new SizeF(125f, 176f) },
            { "ID_AZ", new SizeF(74f, 105f) },
            { "ID_KG", new SizeF(85.6f, 53.98f) },
            { "ID_KZ", new SizeF(85.6f, 53.98f) },
            { "ID_TJ", new SizeF(85.6f, 53.98f) },
            { "DriverLicense_KG", new SizeF(85.6f, 53.98f) },
            { "DriverLicense_KZ", new SizeF(85.6f, 53.98f) },
            { "DriverLicense_UZ", new SizeF(61f, 105f) },
            { "ForeignPassport_AZ", new SizeF(125f, 176f) },
            { "ForeignPassport_BY", new SizeF(125f, 176f) },
            { "ForeignPassport_KZ", new SizeF(125f, 176f) },
            { "ForeignPassport_TJ", new SizeF(125f, 176f) },
            { "ForeignPassport_UZ", new SizeF(125f, 176f) },
            { "ForeignPassport_UA", new SizeF(125f, 176f) },
            { "ForeignPassport_MRZ", new SizeF(125f, 176f) }
        };

        /// <summary>
        /// The getter returns the last accepted level. The setter starts the file log on demand,
        /// maps the level onto the four write flags of Log, and stores the level. The levels are
        /// cumulative, each enabling everything the previous one did.
        /// </summary>
        public int LogMode
        {
            get { return _logLevel; }
            set {
                // The log is started only for a non-off level that arrives while logging is not
                // yet running, so choosing LogOff never creates a log file. The size argument
                // 16777216 equals 16 MiB.
                if ((value != (int)TORLATIX.PassportReaderSdk.LogMode.LogOff) && !Log.IsStarted)
                    Log.Start(new FileLog("PassportReader SDK", false, 16777216));
                Log.TraceVerbose("SetLogMode {0}", value);
                if (_allowChangeLogLevel)
                {
                    // A value matching no case leaves every flag as it was but is still stored in
                    // _logLevel. A value numerically above LogAssert would therefore still turn on
                    // the file-saving branches in Scan and Recognize.
                    switch (value)
                    {
                        case (int)TORLATIX.PassportReaderSdk.LogMode.LogOff:
                            {
                                Log.WriteActionsAndImages = false;
                                Log.WriteErrors = false;
                                Log.WriteWarnings = false;
                                Log.WriteMessages = false;
                                break;
                            }
                        case (int)TORLATIX.PassportReaderSdk.LogMode.LogErrors:
                            {
                                Log.WriteActionsAndImages = false;
                                Log.WriteWarnings = false;
                                Log.WriteMessages = false;
                                Log.WriteErrors = true;
                                break;
                            }
                        case (int)TORLATIX.PassportReaderSdk.LogMode.LogWarnings:
                            {
                                Log.WriteActionsAndImages = false;
                                Log.WriteMessages = false;
                                Log.WriteErrors = Log.WriteWarnings = true;
                                break;
                            }
                        case (int)TORLATIX.PassportReaderSdk.LogMode.LogInfo:
                            {
                                Log.WriteActionsAndImages = false;
                                Log.WriteErrors = Log.WriteWarnings = Log.WriteMessages = true;
                                break;
                            }
                        // The only level that writes actions and images. It is also the threshold
                        // Scan and the recognize members use to save scanner settings and full
                        // result XML.
                        case (int)TORLATIX.PassportReaderSdk.LogMode.LogAssert:
                            {
                                Log.WriteActionsAndImages = true;
                                Log.WriteErrors = true;
                                Log.WriteWarnings = true;
                                Log.WriteMessages = true;
                                break;
                            }
                    }

                    _logLevel = value;
                    Log.TraceVerbose("LOG MODE {0}", _logLevel);
                }
                else
                    Log.TraceVerbose("LOG MODE NOT CHANGED");

            }
        }

        /// <summary>
        /// Passed as the error code of the COMExceptions thrown here, so COM callers receive these
        /// numbers as the failure HRESULT.
        /// </summary>
        private enum PassportReaderErrorCode : int
        {
            PREC_InternalError = 1000,
            PREC_NoScanners = 1002,
            PREC_ScannerOutOfOrder = 1003,
            PREC_InitializationError = 1004
        }

        public RecognitionEngine()
        {
        }

        /// <summary>
        /// Copies the caller's six settings, or only the default project id when no usable
        /// parameters were given. It then enforces that the engine and template paths are both
        /// given or both absent; when both are absent they are derived from the install directory.
        /// Every failure is an InvalidDataException, which Init turns into a false return.
        /// </summary>
        private TORLATIX.Recognition.InitParams convertToInternalInitParams(IInitParams initParams)
        {
            TORLATIX.Recognition.InitParams convertedParams = new TORLATIX.Recognition.InitParams();
            // A non-null object whose string properties are all null or empty is treated like
            // null. Only the default project id is set in that case, so both paths stay null and
            // the registry lookup below runs.
            if (initParams == null || isEveryPropertyNull(initParams))
            {
                convertedParams.CustomerProjectId = projectId;
            }
            else
            {
                convertedParams.AppDataPath = initParams.AppDataPath;
                convertedParams.CustomerProjectId = initParams.CustomerProjectId;
                convertedParams.FCEnginePath = initParams.FCEnginePath;
                convertedParams.TemplatesPath = initParams.TemplatesPath;
                convertedParams.LicensePassword = initParams.LicensePassword;
                convertedParams.LicensePath = initParams.LicensePath;
            }

            // Only null counts as missing here. For example, FCEnginePath set to an empty string
            // with TemplatesPath null takes the exclusive-or branch below and throws, rather than
            // falling back to the registry.
            if (convertedParams.FCEnginePath == null && convertedParams.TemplatesPath == null)
            {
                string keyName = @"HKEY_LOCAL_MACHINE\SOFTWARE\TORLATIX\PassportReader SDK\1.5";
                string valueName = "InstallDir";
                // Registry.GetValue returns null when the key is absent, and also when the value
                // is absent because the default passed is null. Either case means no usable
                // installation.
                object dirInRegistry = Microsoft.Win32.Registry.GetValue(keyName, valueName, null);
                if (dirInRegistry == null)
                {
                    Log.Write("Product is not properly installed", EventLogEntryType.Error);
                    throw new InvalidDataException();
                }

                // A registry value that is not a string becomes null here, and
                // Directory.Exists(null) is false, so it is reported as a missing directory.
                string productRootPath = dirInRegistry as string;
                if (!Directory.Exists(productRootPath))
                {
                    Log.Write("Product directory doesn't exist", EventLogEntryType.Error);
                    throw new InvalidDataException();
                }

                // InitIn later walks two levels up from FCEnginePath to find the module folders.
                // The Engine\Bin depth set here is what makes that walk land back on the install
                // root.
                convertedParams.FCEnginePath = Path.Combine(productRootPath, @"Engine\Bin");
                convertedParams.TemplatesPath = Path.Combine(productRootPath, @"Templates");

                if (!Directory.Exists(convertedParams.FCEnginePath) || !Directory.Exists(convertedParams.TemplatesPath))
                {
                    Log.Write("Product directory is invalid", EventLogEntryType.Error);
                    throw new InvalidDataException();
                }
            }
            //If only one property is set - throw
            else if (convertedParams.FCEnginePath != null ^ convertedParams.TemplatesPath != null)
            {
                Log.TraceVerbose("FCEnginePath and TemplatesPath are supposed to be either both null or both not null");
                throw new InvalidDataException();
            }

            return convertedParams;
        }

        /// <summary>
        /// Uses reflection over the public properties of the runtime type and looks only at
        /// string-typed ones. A non-empty string anywhere means the object counts as supplied.
        /// Non-string properties are ignored, so they never prevent the fallback.
        /// </summary>
        private bool isEveryPropertyNull(object objectToCheck)
        {
            System.Reflection.PropertyInfo[] properties = objectToCheck.GetType().GetProperties();
            foreach (System.Reflection.PropertyInfo property in properties)
            {
                if (property.PropertyType == typeof(string) && !string.IsNullOrEmpty((string)property.GetValue(objectToCheck, null)))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Signals two kinds of failure differently. It returns false for path or registry problems
        /// and for a 64-bit process, while InitIn throws a COMException for failures during
        /// loading. Callers must handle both outcomes.
        /// </summary>
        public bool Init(IInitParams initParams)
        {
            Log.TraceVerbose("Init");

            TORLATIX.Recognition.InitParams convertedInitParams;
            try
            {
                // Path resolution runs before the bitness check, so a misconfigured install
                // reports false even in a 32-bit process.
                convertedInitParams = convertToInternalInitParams(initParams);
            }
            catch (InvalidDataException) { return false; }

            // IntPtr.Size is 4 only in a 32-bit process, and the engine is refused in any other
            // mode.
            if (IntPtr.Size != 4) 
            {
                Log.Write("Product should run in 32-bit mode. Check your project settings.", EventLogEntryType.Error);
                return false;
            }
            // emptyExternalParams is true only for a null argument. An object with all-empty
            // strings is not flagged, even though it was handled as absent above.
            bool result = InitIn(convertedInitParams, (initParams == null));
            Log.TraceVerbose("RESULT: {0}", result.ToString());
            return result;
        }
        //Сделал специально так, чтобы Delphi не жаловалась на ошибку Class {TImage}.CreateProcessBits: Unable to obtain resource location
        private void delphiFix()
        {
            var formatter = new SoapFormatter();
            var stream = new MemoryStream();
            formatter.Serialize(stream, "hello");
            stream.Position = 0;
            formatter.Deserialize(stream);
        }

        /// <summary>
        /// Tries three folders under the root in a fixed order: Modules\Recognition, then
        /// WinRelease\Modules\Recognition, then WinDebug\Modules\Recognition. The first existing
        /// one is used. If none exists, a plain Exception is thrown, which InitIn converts into a
        /// COMException.
        /// </summary>
        private void loadModules(string rootPath)
        {
            string moduleFolderPath = Path.Combine(rootPath, "Modules\\Recognition");

            if (!Directory.Exists(moduleFolderPath))
            {
                moduleFolderPath = Path.Combine(rootPath, "WinRelease\\Modules\\Recognition");
                if (!Directory.Exists(moduleFolderPath))
                {
                    moduleFolderPath = Path.Combine(rootPath, "WinDebug\\Modules\\Recognition");
                    if (!Directory.Exists(moduleFolderPath))
                    {
                        throw new Exception("Modules directory not found");
                    }
                }
            }

            TORLATIX.Objects.ModuleStorage.LoadModulesInDir(moduleFolderPath);
        }

        /// <summary>
        /// Transforms the array in place with a repeating ASCII key, where byte i is combined with
        /// key byte i mod the key length. With a 4-byte key, for example, byte 5 uses key byte 1.
        /// Applying it twice restores the input.
        /// </summary>
        internal void xorBuffer(byte[] bytes)
        {
            var key = Encoding.ASCII.GetBytes("<xor-key>");

            for (var i = 0; i < bytes.Length; i++)
            {
                bytes[i] ^= key[i % key.Length];
            }
        }


        /// <summary>
        /// Builds the engine in a fixed order: the image processor, then the modules, then the
        /// templates, then the manager from the pre-init switches, then the scanner manager. A
        /// second call while initialized returns false without touching anything. Any failure
        /// during building is logged and rethrown as a COMException with PREC_InitializationError,
        /// leaving _isInitialized false.
        /// </summary>
        internal bool InitIn(TORLATIX.Recognition.InitParams initParams, bool emptyExternalParams)
        {
            Log.TraceVerbose("InitIn {0}, {1}", initParams.FCEnginePath, initParams.TemplatesPath);

            if (_isInitialized)
            {
                Log.Write("Product already initialized.", EventLogEntryType.Error);
                return false;
            }

            try
            {
                GC.Collect();	// Fixes some DLL search bugs
                // Lets finalizers of the objects just collected finish before native modules are
                // loaded.
                GC.WaitForPendingFinalizers();

                delphiFix();
                _imageProcessor = new ImageProcessor();
                // Path.Combine does not normalize the "..", and the file system resolves it when
                // the folders are probed. For example, a root Engine\Bin path resolves back to the
                // root itself. For caller-supplied paths, the root is simply whatever lies two
                // levels above FCEnginePath.
                string productRootPath = Path.Combine(initParams.FCEnginePath, @"..\..");
                loadModules(productRootPath);
                _templateSet = TORLATIX.TemplateStorage.WorkTemplateStorage.OpenLocal(initParams.TemplatesPath, false);

                TORLATIX.Recognition.RecognitionEngineParams engineParams = new TORLATIX.Recognition.RecognitionEngineParams();
                // This is the only place the two pre-init switches are read, which is why their
                // setters refuse to run once initialized.
                engineParams.AllowNewBehaviour = _allowNewBehaviour;
                engineParams.EnableReprocessing = _enableReProcessing;
                _recognitionManager = new TORLATIX.Recognition.SimpleRecognitionManager(initParams, _templateSet, engineParams);
                scanMan = ScanMan.Create(_recognitionManager);

                _isInitialized = true;
                return true;
            }
            catch (Exception e)
            {
                // The Russian message says initialization failed, quotes the inner message, and
                // asks the caller to check the installation and license activation. The appended
                // sentence asks for a filled InitParams when none was passed, or for the passed
                // one to be checked otherwise.
                string errorMessage = string.Format("При инициализации возникла ошибка: \"{0}\"\nУбедитесь, что продукт установлен и лицензия активирована.\n", e.Message);
                if (emptyExternalParams)
                    errorMessage += "Передайте в функцию инициализации объект InitParams, заполненный корректными значениями.";
                else
                    errorMessage += "Проверьте, что объект InitParams, переданный в функцию инициализации, заполнен корректными значениями.";
                Log.WriteException(e);
                throw new COMException(errorMessage, (int)PassportReaderErrorCode.PREC_InitializationError);
            }            
        }

        public void Close()
        {
            Log.TraceVerbose("Close");
            try
            {
                // The flag is cleared before any disposal. Members called afterwards fail with
                // "Engine not loaded" even if a Dispose below throws, and Init may run again.
                _isInitialized = false;
                currentScanner = null;
                // The scanner manager was created from the recognition manager, so it is disposed
                // first. Each field is nulled after disposal, which makes repeated Close or
                // Dispose calls do nothing.
                if (scanMan != null)
                {
                    scanMan.Dispose();
                    scanMan = null;
                }
                _imageProcessor = null;
                if (_recognitionManager != null)
                {
                    _recognitionManager.Dispose();
                    _recognitionManager = null;
                }
            }
            catch (Exception e)
            {
                Log.WriteException(e);
                throw;
            }
        }

        public bool IsInitialized()
        {
            return _isInitialized;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Forwards to the image processor's Compression with no range check here. Both accessors
        /// throw NotSupportedException before Init and after Close.
        /// </summary>
        public int ImageQuality
        {
            get
            {
                if (!_isInitialized)
                    throw new System.NotSupportedException("Engine not loaded");
                return Images.Compression;
            }
            set
            {
                Log.TraceVerbose("Image Quality {0}", value);
                if (!_isInitialized)
                    throw new System.NotSupportedException("Engine not loaded");
                Images.Compression = value;
            }
        }

        /// <summary>
        /// Forwards to the image processor's Dpi, guarded by the same initialized check as
        /// ImageQuality.
        /// </summary>
        public int ImageResolution
        {
            get
            {
                if (!_isInitialized)
                    throw new System.NotSupportedException("Engine not loaded");
                return Images.Dpi;
            }
            set
            {
                Log.TraceVerbose("ImageResolution {0}", value);
                if (!_isInitialized)
                    throw new System.NotSupportedException("Engine not loaded");
                Images.Dpi = value;
            }
        }

        public int ScannersCount
        {
            // Like most members below, it logs any exception, including its own "Engine not
            // loaded" one, and then rethrows it unchanged.
            get
            {
                try
                {
                    if (!_isInitialized)
                        throw new System.NotSupportedException("Engine not loaded");
                    if (scanMan == null)
                        return 0;
                    return scanMan.Count;
                }
                catch (Exception e)
                {
                    Log.WriteException(e);
                    throw;
                }
            }
        }

        /// <summary>
        /// The index goes straight to the scanner manager's indexer. What an out-of-range index
        /// does is decided there.
        /// </summary>
        public string ScannerName(int index)
        {
            try
            {
                if (!_isInitialized)
                    throw new System.NotSupportedException("Engine not loaded");
                if (scanMan == null)
                    return null;
                return scanMan[index].Name;
            }
            catch (Exception e)
            {
                Log.WriteException(e);
                throw;
            }
        }

        public int CurrentScanSource
        {
            get
            {
                try
                {
                    if (!_isInitialized)
                        throw new System.NotSupportedException("Engine not loaded");
                    return sourceIndex;
                }
                catch (Exception e)
                {
                    Log.WriteException(e);
                    throw;
                }
            }
            // Accepts indices 0 through Count minus 1 and makes that scanner current for later
            // scans and settings calls. For example, with two scanners the value 1 selects the
            // second and the value 2 throws ArgumentOutOfRangeException.
            set
            {
                try
                {
                    Log.TraceVerbose("SetCurrentScanSource {0}", value);
                    if (!_isInitialized)
                        throw new System.NotSupportedException("Engine not loaded");
                    if (value < 0 || value >= scanMan.Count)
                        throw new ArgumentOutOfRangeException();
                    sourceIndex = value;
                    if (scanMan == null)
                        return;
                    currentScanner = scanMan[sourceIndex];
                    Log.TraceVerbose("CURRENT SCANNER {0}", currentScanner.Name);
                }
                catch (Exception e)
                {
                    Log.WriteException(e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Lists name-to-caption pairs for licensed templates only, in the sorted order from
        /// GetAvailableDocumentTypes. Hidden templates are still included when they are licensed.
        /// </summary>
        public IStringsArray AllowedDocuments()
        {
            IDocumentTypeInfo[] allDocuments = GetAvailableDocumentTypes();
            TORLATIX.Tools.Collections.AssocArray documentsCollection = new TORLATIX.Tools.Collections.AssocArray();
            StringsArray result = new StringsArray(documentsCollection);
            foreach (IDocumentTypeInfo curDoc in allDocuments)
            {
                if (curDoc.IsEnabled)
                    result.Set(curDoc.Name, curDoc.Caption);
            }
            return result;
        }

        /// <summary>
        /// Builds one entry per template in storage. A template counts as hidden when its Order is
        /// int.MaxValue. It counts as enabled when the recognition manager reports it licensed.
        /// </summary>
        public IDocumentTypeInfo[] GetAvailableDocumentTypes()
        {
            try
            {
                if (!_isInitialized)
                    throw new System.NotSupportedException("Engine not loaded");

                int resultCount = _templateSet.Count;
                DocumentTypeInfo[] resultArray = new DocumentTypeInfo[resultCount];
                for (int i = 0; i < resultCount; ++i)
                {
                    TORLATIX.Objects.WorkTemplate template = _templateSet[i];
                    resultArray[i] = new DocumentTypeInfo 
                    {
                        Name = template.Name,
                        Caption = template.Caption,
                        Locale = template.Locale,
                        IsHidden = template.Order == Int32.MaxValue,
                        IsEnabled = _recognitionManager.CheckTemplateIsLicensed(template.Name),
                        Order = template.Order
                    };

                }

                // Sorts by Order first and then by Caption using culture-aware string comparison.
                // For example, orders 1, 1 and int.MaxValue with captions B, A and C come out as
                // A, B, then the hidden C. Array.Sort is unstable, so entries equal on both keys
                // may come out in any order.
                Comparison<DocumentTypeInfo> comp = (first, second) => {
                    int compareResult = first.Order.CompareTo(second.Order);
                    if (compareResult != 0)
                        return compareResult;
                    else
                        return first.Caption.CompareTo(second.Caption);
                };
                Array.Sort(resultArray, comp);

                return resultArray;
            }
            catch (Exception e)
            {
                Log.WriteException(e);
                throw;
            }

        }

        /// <summary>
        /// Returns field name to caption pairs for one template and throws
        /// ArgumentOutOfRangeException for unknown names.
        /// </summary>
        public IStringsArray DocumentFields(string templateName)
        {
            try
            {
                if (!_isInitialized)
                    throw new System.NotSupportedException("Engine not loaded");
                if (!_templateSet.Contains(templateName))
                    throw new ArgumentOutOfRangeException(templateName, "Template not exists");

                TORLATIX.Tools.Collections.AssocArray assocArray = new TORLATIX.Tools.Collections.AssocArray();
                StringsArray result = new StringsArray(assocArray);
                TORLATIX.Objects.TemplateField template = _templateSet[templateName];
                // A template with exactly one top-level child is treated as a wrapper, and that
                // child's fields are listed instead. Only one level is unwrapped this way.
                if (template.Fields.Count == 1)
                    template = template.Fields[0];
                foreach (TORLATIX.Objects.TemplateField field in template.Fields)
                    result.Set(field.Name, field.Caption);
                return result;
            }
            catch (Exception e)
            {
                Log.WriteException(e);
                throw;
            }
        }

        public void SetScanSettings(IStringsArray settings)
        {
            try
            {
                Log.TraceVerbose("SetScanSettings");
                if (!_isInitialized)
                    throw new System.NotSupportedException("Engine not loaded");
                // This on-demand choice of the first scanner is repeated in each settings member
                // and in Scan. With no scanners installed, each throws PREC_NoScanners with a
                // Russian "no scanners installed" message.
                if (currentScanner == null)
                {
                    if (scanMan.Count <= 0)
                        throw new COMException("Нет установленных сканеров", (int)PassportReaderErrorCode.PREC_NoScanners);
                    currentScanner = scanMan[0];
                }

                // Only the concrete StringsArray is understood. A null argument or any other
                // IStringsArray implementation is ignored, but only after the scanner choice above
                // has taken place.
                StringsArray strArray = settings as StringsArray;
                if (strArray == null)
                    return;

                currentScanner.Settings.Load(new TORLATIX.Tools.Collections.ParametersCollection(strArray.Array)); 
            }
            catch (Exception e)
            {
                Log.WriteException(e);
                throw;
            }
        }

        public void SetScanSettingsXml(string settings)
        {
            try
            {
                // A ScanSettingsBuffer envelope is handled before the initialized check and never
                // reaches a scanner. It keeps the text between the first '>' and the last '<'. For
                // example, <ScanSettingsBuffer>abc</ScanSettingsBuffer> gives a start of 20 and a
                // length of 23 minus 20, which is 3, so the payload is "abc". That payload is
                // ASCII-encoded, transformed in place, and stored in pwBuffer.
                if (settings.StartsWith("<ScanSettingsBuffer>"))
                {
                    var firstMetaClosingTagIndex = settings.IndexOf('>') + 1;
                    var lastMetaOpeningTagIndex = settings.LastIndexOf('<');
                    var bufferXml = settings.Substring(firstMetaClosingTagIndex, lastMetaOpeningTagIndex - firstMetaClosingTagIndex);
                    pwBuffer = Encoding.ASCII.GetBytes(bufferXml);
                    xorBuffer(pwBuffer);
                    return;
                }
                Log.TraceVerbose("SetScanSettingsXml");
                if (!_isInitialized)
                    throw new System.NotSupportedException("Engine not loaded");
                if (currentScanner == null)
                {
                    if (scanMan.Count <= 0)
                        throw new COMException("Нет установленных сканеров", (int)PassportReaderErrorCode.PREC_NoScanners);
                    currentScanner = scanMan[0];
                }
                // Any other string is parsed as XML and loaded into the current scanner's
                // settings. A null argument fails earlier, at StartsWith, and is logged and
                // rethrown.
                currentScanner.Settings.Load(SimpleXmlTag.OpenString(settings));
            }
            catch (Exception e)
            {
                Log.WriteException(e);
                throw;
            }
        }

        /// <summary>
        /// Exports the current scanner's settings into a new associative array. This is the
        /// counterpart of SetScanSettings.
        /// </summary>
        public IStringsArray GetScanSettings()
        {
            try
            {
                if (!_isInitialized)
                    throw new System.NotSupportedException("Engine not loaded");
                if (currentScanner == null)
                {
                    if (scanMan.Count <= 0)
                        throw new COMException("Нет установленных сканеров", (int)PassportReaderErrorCode.PREC_NoScanners);
                    currentScanner = scanMan[0];
                }
                TORLATIX.Tools.Collections.AssocArray array = new TORLATIX.Tools.Collections.AssocArray();
                StringsArray result = new StringsArray(array);
                currentScanner.Settings.Save(new TORLATIX.Tools.Collections.ParametersCollection(result.Array));
                return result;
            }
            catch (Exception e)
            {
                Log.WriteException(e);
                throw;
            }
        }

        public string GetScanSettingsXml()
        {
            try
            {
                if (!_isInitialized)
                    throw new System.NotSupportedException("Engine not loaded");
                if (currentScanner == null)
                {
                    if (scanMan.Count <= 0)
                        throw new COMException("Нет установленных сканеров", (int)PassportReaderErrorCode.PREC_NoScanners);
                    currentScanner = scanMan[0];
                }
                // Wraps the settings in a root element named "settings", the same form Scan writes
                // to the log at LogAssert level.
                SimpleXmlTag result = SimpleXmlTag.Create("settings");
                currentScanner.Settings.Save(result);
                return result.ToString();
            }
            catch (Exception e)
            {
                Log.WriteException(e);
                throw;
            }
        }
     
        /// <summary>
        /// Scans to a file, recognizes it, and deletes the file in the finally block, whether
        /// recognition throws, returns null or succeeds. An exception from Scan or Recognize is
        /// logged once there and again here.
        /// </summary>
        public IFieldsCollection ScanAndRecognize(string templateName)
        {
            try
            {
                if (!_isInitialized)
                    throw new System.NotSupportedException("Engine not loaded");
                string scannedFileName = Scan();
                try
                {
                    return Recognize(scannedFileName, templateName);
                }
                finally
                {
                    File.Delete(scannedFileName);
                }
            }
            catch (Exception e)
            {
                Log.WriteException(e);
                throw;
            }
        }

        /// <summary>
        /// Scans with the current scanner, or with scanner 0 when none is chosen, and returns only
        /// the first file produced. At LogAssert level it first saves the scanner settings. An
        /// empty scan result raises PREC_ScannerOutOfOrder with a Russian message saying the
        /// scanner produced nothing.
        /// </summary>
        public string Scan()
        {
            try
            {
                if (!_isInitialized)
                    throw new System.NotSupportedException("Engine not loaded");
                // Raised with PREC_InternalError and a Russian "internal error" message.
                if (scanMan == null)
                    throw new COMException("Внутренняя ошибка", (int)PassportReaderErrorCode.PREC_InternalError);
                if (currentScanner == null)
                {
                    if (scanMan.Count <= 0)
                        throw new COMException("Нет установленных сканеров", (int)PassportReaderErrorCode.PREC_NoScanners);
                    currentScanner = scanMan[0];
                }
                if (LogMode >= (int)TORLATIX.PassportReaderSdk.LogMode.LogAssert)
                {
                    SimpleXmlTag scannerSettings = SimpleXmlTag.Create("settings");
                    currentScanner.Settings.Save(scannerSettings);
                    // The name is a local timestamp down to milliseconds, with underscores instead
                    // of colons. It is a valid file name, and such names sort chronologically.
                    string fileTemplName = DateTime.Now.ToString("yyyy'-'MM'-'dd'T'HH'_'mm'_'ss'_'fff");
                    string settingsFileName = Log.SaveText(string.Format("{0}.ScanSettings.xml", fileTemplName), string.Format("<?xml version='1.0' encoding='UTF-8'?>{0}", scannerSettings), Encoding.UTF8);
                    Log.TraceVerbose("Scan {0} {1}", currentScanner.Name, settingsFileName);
                }
                string[] scannedFiles = currentScanner.Scan();
                if (scannedFiles.Length == 0)
                    throw new COMException("Не работает сканер, ничего не просканированно", (int)PassportReaderErrorCode.PREC_ScannerOutOfOrder);
                if (LogMode >= (int)TORLATIX.PassportReaderSdk.LogMode.LogAssert)
                    Log.TraceVerbose("RESULT: {0}", scannedFiles[0]);
                return scannedFiles[0];
            }
            catch (Exception e)
            {
                Log.WriteException(e);
                throw;
            }
        }

        /// <summary>
        /// Saves a copy of the input to the log before anything else. It then initializes on demand
        /// with null parameters, replaces a null template name with an empty string, checks that
        /// the file exists and passes its full path to the manager. A null result and an unmatched
        /// result both return null, so callers cannot tell them apart. Only a match is wrapped, and
        /// at LogAssert level it is also saved as XML with Base64 JPEG images.
        /// </summary>
        public IFieldsCollection Recognize(string file, string templateName)
        {
            try
            {
                string loggedName = Log.SaveFile(file);
                Log.TraceVerbose("Recognize {0} {1}", templateName, loggedName);
                // Init(null) resolves paths from the registry. It returns false on path problems,
                // which becomes NotSupportedException here, but it can also throw the COMException
                // from InitIn directly.
                if (!IsInitialized() && !Init(null))
                    throw new System.NotSupportedException("Engine not loaded");
                if (templateName == null)
                    templateName = "";
                if (!System.IO.File.Exists(file))
                    throw new ArgumentException("file not found");

                file = Path.GetFullPath(file); 
                TORLATIX.Objects.RecognitionResult res = _recognitionManager.Recognize(file, templateName);
                FieldsCollection result;
                if (res == null)
                {
                    Log.TraceVerbose("RESULT: NULL");
                    return null;
                }
                else if (!res.Matched)
                {
                    Log.TraceVerbose("RESULT: NOT MATCHED");
                    return null;
                }
                else
                {
                    result = new FieldsCollection(this  , res);
                    if (LogMode >= (int)TORLATIX.PassportReaderSdk.LogMode.LogAssert)
                    {
                        string resultXml = result.GetXml(SaveType.Base64, ImageType.Jpeg);
                        string buffer = string.Format("<?xml version='1.0' encoding='UTF-8'?>{0}", resultXml);
                        // The result file is named after the logged input with an .xml extension.
                        // When no input copy was saved, an empty name is passed and the log
                        // chooses the file name.
                        string fileName = loggedName.Length > 0 ? string.Format("{0}.xml", Path.GetFileNameWithoutExtension(loggedName)) : "";
                        Log.TraceVerbose("RESULT: {0}", Log.SaveText(fileName, buffer, Encoding.UTF8));
                    }
                    return result;
                }
            }
            catch (Exception e)
            {
                Log.WriteException(e);
                throw;
            }            
        }

        /// <summary>
        /// Initializes on demand, with the same rules as Recognize, and then forwards to the
        /// manager's WarmUp.
        /// </summary>
        public void WarmUp()
        {
            Log.TraceVerbose("WarmUp");
            if (!IsInitialized() && !Init(null))
                throw new System.NotSupportedException("Engine not loaded");
            _recognitionManager.WarmUp();
        }

        /// <summary>
        /// Stream counterpart of Recognize(string, string), with the same result and logging rules.
        /// The stream is handed to Log.SaveStream before the null and CanRead check runs.
        /// </summary>
        public IFieldsCollection Recognize(System.IO.Stream fileStream, string templateName)
        {
            try
            {
                string loggedName = Log.SaveStream(fileStream);
                Log.TraceVerbose("Recognize {0} {1}", templateName, loggedName);
                if (!IsInitialized() && !Init(null))
                    throw new System.NotSupportedException("Engine not loaded");
                if (templateName == null)
                    templateName = "";
                if (fileStream == null || !fileStream.CanRead)
                    throw new ArgumentException("file not found");

                TORLATIX.Objects.RecognitionResult res = _recognitionManager.Recognize(fileStream, templateName);
                FieldsCollection result;
                if (res == null)
                {
                    Log.TraceVerbose("RESULT: NULL");
                    return null;
                }
                else if (!res.Matched)
                {
                    Log.TraceVerbose("RESULT: NOT MATCHED");
                    return null;
                }
                else
                {
                    result = new FieldsCollection(this, res);
                    if (LogMode >= (int)TORLATIX.PassportReaderSdk.LogMode.LogAssert)
                    {
                        string resultXml = result.GetXml(SaveType.Base64, ImageType.Jpeg);
                        string buffer = string.Format("<?xml version='1.0' encoding='UTF-8'?>{0}", resultXml);
                        string fileName = loggedName.Length > 0 ? string.Format("{0}.xml", Path.GetFileNameWithoutExtension(loggedName)) : "";
                        Log.TraceVerbose("RESULT: {0}", Log.SaveText(fileName, buffer, Encoding.UTF8));
                    }
                    return result;
                }
            }
            catch (Exception e)
            {
                Log.WriteException(e);
                throw;
            }  
        }


        /// <summary>
        /// Handles photos whose resolution tag is not about 300 dpi. When horizontal dpi is more
        /// than 25 away from 300, or the two axes differ, it estimates a scale from the expected
        /// physical size of the document. It then redraws the image at that scale and tags it as
        /// 300 dpi. Otherwise the file goes to the manager unchanged.
        /// </summary>
        public IFieldsCollection RecognizePhoto(string file, string templateName)
        {
            try
            {
                string loggedName = Log.SaveFile(file);
                Log.TraceVerbose("RecognizePhoto {0} {1}", templateName, loggedName);
                if (!IsInitialized() && !Init(null))
                    throw new System.NotSupportedException("Engine not loaded");
                if (templateName == null)
                    templateName = "";
                if (!System.IO.File.Exists(file))
                    throw new ArgumentException("file not found");
                
                file = Path.GetFullPath(file);
                TORLATIX.Objects.RecognitionResult res = null;
                using (Image image = Image.FromFile(file))
                {
                    float horizRes = image.HorizontalResolution;
                    float vertRes = image.VerticalResolution;

                    if (Math.Abs(horizRes - 300) > 25 || horizRes != vertRes)
                    {
                        Rectangle resultRectangle = new Rectangle(0, 0, image.Size.Width, image.Size.Height);
                        // Shrinks each side by a tenth of the dimension, using integer division,
                        // so the central 80 percent of each axis is taken as the document's
                        // extent. For example, 3000 by 2000 pixels gives 2400 by 1600.
                        resultRectangle.Inflate(-image.Size.Width / 10, -image.Size.Height / 10);
                        Size sizeInPixels = resultRectangle.Size;

                        // Continuing that example with DriverLicense_RU: the expected size is 85.6
                        // by 53.98 mm, and both shapes are landscape, so there is no swap. The
                        // width factor is 85.6 / 25.4 × 300 / 2400 ≈ 0.4213, and the height factor
                        // is 53.98 / 25.4 × 300 / 1600 ≈ 0.3985.
                        SizeF expectedSize = GetExpectedSizeByDocumentTypeAndOrientation(templateName, sizeInPixels);
                        double scaleHoriz = ScaleTo300dpi(sizeInPixels.Width, expectedSize.Width);
                        double scaleVert = ScaleTo300dpi(sizeInPixels.Height, expectedSize.Height);
                        // Picks the axis whose factor is closer to 1. In the example that is
                        // 0.4213, because 0.5787 is less than 0.6015, so the image is redrawn at
                        // 1264 by 843 pixels.
                        double chosenScale = (Math.Abs(scaleHoriz - 1) < Math.Abs(scaleVert - 1)) ? scaleHoriz : scaleVert;
                        // A correction within 25 percent is dropped. The image is still redrawn at
                        // its own pixel size and re-encoded with a 300 dpi tag, so a correctly
                        // sized image with a wrong tag is still passed on marked as 300 dpi.
                        if (Math.Abs(chosenScale - 1) < 0.25)
                            chosenScale = 1;
                        res = RescaleAndRecognize(image, templateName, chosenScale);
                    }
                    else
                        res = _recognitionManager.Recognize(file, templateName);
                }
                
                FieldsCollection result;
                if (res == null)
                {
                    Log.TraceVerbose("RESULT: NULL");
                    return null;
                }
                else if (!res.Matched)
                {
                    Log.TraceVerbose("RESULT: NOT MATCHED");
                    return null;
                }
                else
                {
                    result = new FieldsCollection(this, res);
                    if (LogMode >= (int)TORLATIX.PassportReaderSdk.LogMode.LogAssert)
                    {
                        string resultXml = result.GetXml(SaveType.Base64, ImageType.Jpeg);
                        string buffer = string.Format("<?xml version='1.0' encoding='UTF-8'?>{0}", resultXml);
                        string fileName = loggedName.Length > 0 ? string.Format("{0}.xml", Path.GetFileNameWithoutExtension(loggedName)) : "";
                        Log.TraceVerbose("RESULT: {0}", Log.SaveText(fileName, buffer, Encoding.UTF8));
                    }
                    return result;
                }
            }
            catch (Exception e)
            {
                Log.WriteException(e);
                throw;
            }
        }

        /// <summary>
        /// Stream counterpart of RecognizePhoto(string, string). It records the stream position
        /// before decoding, and on the direct path it rewinds a seekable stream so the manager
        /// reads the image from its start.
        /// </summary>
        public IFieldsCollection RecognizePhoto(System.IO.Stream fileStream, string templateName)
        {
            try
            {
                string loggedName = Log.SaveStream(fileStream);
                Log.TraceVerbose("RecognizePhoto {0} {1}", templateName, loggedName);
                if (!IsInitialized() && !Init(null))
                    throw new System.NotSupportedException("Engine not loaded");
                if (templateName == null)
                    templateName = "";
                if (fileStream == null || !fileStream.CanRead)
                    throw new ArgumentException("file not found");

                TORLATIX.Objects.RecognitionResult res = null;
                // A non-seekable stream cannot be rewound, so on the direct path it is passed on
                // already read by Image.FromStream.
                long position = fileStream.CanSeek ? fileStream.Position : 0;
                using (Image image = Image.FromStream(fileStream))           
                {
                    float horizRes = image.HorizontalResolution;
                    float vertRes = image.VerticalResolution;

                    if (Math.Abs(horizRes - 300) > 25 || horizRes != vertRes)
                    {
                        Rectangle resultRectangle = new Rectangle(0, 0, image.Size.Width, image.Size.Height);
                        resultRectangle.Inflate(-image.Size.Width / 10, -image.Size.Height / 10);
                        Size sizeInPixels = resultRectangle.Size;

                        SizeF expectedSize = GetExpectedSizeByDocumentTypeAndOrientation(templateName, sizeInPixels);
                        double scaleHoriz = ScaleTo300dpi(sizeInPixels.Width, expectedSize.Width);
                        double scaleVert = ScaleTo300dpi(sizeInPixels.Height, expectedSize.Height);
                        double chosenScale = (Math.Abs(scaleHoriz - 1) < Math.Abs(scaleVert - 1)) ? scaleHoriz : scaleVert;
                        if (Math.Abs(chosenScale - 1) < 0.25)
                            chosenScale = 1;
                        res = RescaleAndRecognize(image, templateName, chosenScale);
                    }
                    else
                    {
                        if (fileStream.CanSeek)
                            fileStream.Position = position;
                        res = _recognitionManager.Recognize(fileStream, templateName);
                    }
                }

                FieldsCollection result;
                if (res == null)
                {
                    Log.TraceVerbose("RESULT: NULL");
                    return null;
                }
                else if (!res.Matched)
                {
                    Log.TraceVerbose("RESULT: NOT MATCHED");
                    return null;
                }
                else
                {
                    result = new FieldsCollection(this, res);
                    if (LogMode >= (int)TORLATIX.PassportReaderSdk.LogMode.LogAssert)
                    {
                        string resultXml = result.GetXml(SaveType.Base64, ImageType.Jpeg);
                        string buffer = string.Format("<?xml version='1.0' encoding='UTF-8'?>{0}", resultXml);
                        string fileName = loggedName.Length > 0 ? string.Format("{0}.xml", Path.GetFileNameWithoutExtension(loggedName)) : "";
                        Log.TraceVerbose("RESULT: {0}", Log.SaveText(fileName, buffer, Encoding.UTF8));
                    }
                    return result;
                }
            }
            catch (Exception e)
            {
                Log.WriteException(e);
                throw;
            }
        }

        /// <summary>
        /// Redraws the whole image into a new bitmap of the rounded scaled size and tags it as 300
        /// dpi. It encodes that bitmap losslessly as BMP in memory, rewinds, and recognizes from
        /// the stream. A scale that rounds either dimension to 0 makes the Bitmap constructor throw
        /// ArgumentException.
        /// </summary>
        private TORLATIX.Objects.RecognitionResult RescaleAndRecognize(Image image, string templateName, double scale)
        {
            int scaledWidth  = (int)Math.Round(image.Width * scale);
            int scaledHeight = (int)Math.Round(image.Height * scale);
            
            // Rescale image
            using (Bitmap rescaled = new Bitmap(scaledWidth, scaledHeight))
            {
                using (Graphics g = Graphics.FromImage(rescaled))
                {
                    // High-quality bicubic sampling reduces aliasing when shrinking large photos,
                    // such as the 0.42 factor in the example above.
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.DrawImage(image, new Rectangle(0, 0, scaledWidth, scaledHeight));
                }

                rescaled.SetResolution(300, 300);

                using (MemoryStream rescaledFile = new MemoryStream())
                {
                    rescaled.Save(rescaledFile, ImageFormat.Bmp);
                    rescaledFile.Seek(0, SeekOrigin.Begin);

                    return _recognitionManager.Recognize(rescaledFile, templateName);
                }
            }
        }

        /// <summary>
        /// Starts from the 125 by 176 mm page, which also covers an empty or unknown template name,
        /// and then replaces it with the mapped size if one exists. It swaps width and height when
        /// the stored shape and the measured pixel shape disagree on orientation. For example,
        /// ID_AZ at 74 by 105 measured on a 1600 by 1200 area becomes 105 by 74. A square pixel
        /// area counts as portrait.
        /// </summary>
        private SizeF GetExpectedSizeByDocumentTypeAndOrientation(string documentType, Size sizeInPixels)
        {
            SizeF expectedSize = new SizeF(125, 176);
            SizeF mappedSize;
            if (documentTypeToSizeMap.TryGetValue(documentType, out mappedSize))
                expectedSize = mappedSize;
            
            bool baseIsHorizontal = (expectedSize.Width > expectedSize.Height);
            bool formIsHorizontal = (sizeInPixels.Width > sizeInPixels.Height);

            if (baseIsHorizontal != formIsHorizontal)
            {
                float swap = expectedSize.Width;
                expectedSize.Width = expectedSize.Height;
                expectedSize.Height = swap;
            }
            
            return expectedSize;
        }

        /// <summary>
        /// Returns the mean of the two per-axis factors. For example, factors of 0.5 and 0.6 give
        /// 0.55.
        /// </summary>
        private double ScaleTo300dpi(Size sizeInPixels, SizeF sizeInMillimeters)
        {
            double scaleHoriz = ScaleTo300dpi(sizeInPixels.Width, sizeInMillimeters.Width);
            double scaleVert = ScaleTo300dpi(sizeInPixels.Height, sizeInMillimeters.Height);

            return (scaleHoriz + scaleVert) / 2;
        }

        /// <returns>
        /// Value, needed to multiply length in pixels to reach optimal 300 dpi resolution
        /// </returns>
        private double ScaleTo300dpi(int sizeInPixels, double sizeInMillimeters)
        {
            // Converting millimeters to inches and calculating amount of pixels in 1 inch. 300 is a required resolution
            // 1 inch = 25.4 mm
            return sizeInMillimeters / 25.4 * 300 / sizeInPixels;
        }

        /// <summary>
        /// Reports no supported and no enabled safety options, yet returns S_OK.
        /// </summary>
        public int GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions)
        {
            pdwSupportedOptions = 0;
            pdwEnabledOptions = 0;
            return S_OK;
        }
        
        /// <summary>
        /// Succeeds only when the request enables none of the bits it masks. A mask of 3 with
        /// enabled 0 gives S_OK, while a mask of 3 with enabled 1 gives E_FAIL.
        /// </summary>
        public int SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions)
        {
            return (dwOptionSetMask & dwEnabledOptions) == 0 ? S_OK : E_FAIL;
        }

        /// <summary>
        /// Wraps the manager's license in a new adapter on every read. The manager is null before
        /// Init and after Close, so the property needs an initialized engine.
        /// </summary>
        public ILicense CurrentLicense
        {
            get
            {
                return new License(_recognitionManager.GetLicense());
            }
        }

        /// <summary>
        /// Adapter that forwards each ILicense member to the wrapped license object, with no
        /// caching or conversion.
        /// </summary>
        private class License : ILicense
        {
            TORLATIX.Recognition.License license = null;
            public String SerialNumber { get { return license.SerialNumber; } }

            public bool IsActivated { get { return license.IsActivated; } }
            public int RemainingUnits { get { return license.RemainingUnits; } }
            /// <summary>
            /// Both the out parameters and the return value come straight from the wrapped license.
            /// </summary>
            public bool ExpirationDate(out int year, out int month, out int day) { return license.ExpirationDate(out year, out month, out day); }
            public int AllowedCoresCount { get { return license.AllowedCoresCount; } }

            public License(TORLATIX.Recognition.License license)
            { 
                this.license = license;
            }
        }

        /// <summary>
        /// Sets the flag that InitIn copies into AllowNewBehaviour. It throws if the engine is
        /// initialized, but becomes callable again after Close.
        /// </summary>
        public void EnablePreprocessedImageCoordinatesMode()
        {
            if (_isInitialized)
                throw new System.Exception("This method must be called before the engine is initialized");
            _allowNewBehaviour = true;
        }

        /// <summary>
        /// Clears the flag that InitIn copies into EnableReprocessing. Like the method above, it
        /// must be called while the engine is not initialized.
        /// </summary>
        public void DisableReProcessingForBadImages()
        {
            if (_isInitialized)
                throw new System.Exception("This method must be called before the engine is initialized");
            _enableReProcessing = false;
        }
    }
}
