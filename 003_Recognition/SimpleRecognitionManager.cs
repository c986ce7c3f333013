using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using TORLATIX.Objects;
using FCEngine;

namespace TORLATIX.Recognition
{
    /// <summary>
    /// Provides all necessary methods and properties to manage recognition process.
    /// </summary>
    /// <remarks>
    /// See sample on how to use this class.
    /// </remarks>
    public class SimpleRecognitionManager : IRecognitionManager
    {
        private IEngine engine;
        private IEngineLoader engineLoader;
        private System.Collections.Generic.Dictionary<string, IFormsRecognitionEngine> recognitionEngines;
        
        private const uint LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008;
        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibraryEx(string dllPath, IntPtr hFile, uint dwFlags);
        [DllImport("FCEngine.dll", CharSet = CharSet.Unicode)]
        static extern int InitializeEngineEx(string projectId, string reserved1, string reserved2, string appDataPath, out IEngine engine);

        [DllImport("FCEngine.dll", CharSet = CharSet.Unicode)]
        static extern int GetEngineLoader(out IEngineLoader engineLoader);

        [DllImport("FCEngine.dll", CharSet = CharSet.Unicode)]
        static extern int DeinitializeEngine();

        /// <summary>
        /// Initializes a new instance of <see cref="SimpleRecognitionManager">Recognition Manager</see> class.
        /// </summary>
        /// <param name="initParams">Initialization parameters for the class. Specify <see cref="InitParams.CustomerProjectId"/> and <see cref="InitParams.LicensePassword">License Password</see> fields.</param>
        /// <param name="templateStorage">The instance of <see cref="TORLATIX.TemplateStorage.WorkTemplateStorage"/> that contains necessary templates.</param>
        /// <param name="recognitionParams">Additional reconition params. See <see cref="RecognitionEngineParams"/></param>
        public SimpleRecognitionManager(InitParams initParams, TORLATIX.TemplateStorage.WorkTemplateStorage templateStorage, RecognitionEngineParams recognitionParams)
        {
            // Loading FCEngine.dll from FCEnginePath first makes the later DllImport calls bind to
            // this already loaded module. The altered search path makes Windows resolve the
            // module's dependencies from that folder. The returned handle is not checked, so if
            // this load fails the default DLL search applies.
            LoadLibraryEx(Path.Combine(initParams.FCEnginePath, "FCEngine.dll"), IntPtr.Zero, LOAD_WITH_ALTERED_SEARCH_PATH);
            // loadEngine runs outside the try, so its failures propagate directly. Once it
            // succeeds, any later failure deinitializes the engine before rethrowing.
            loadEngine(initParams);
            try
            {
                engine.ApplicationTitle = "TORLATIX Passport Reader SDK";
                engine.MessagesLanguage = MessagesLanguageEnum.ML_English;

                recognitionEngines = LoadTemplates(engine, templateStorage, false, recognitionParams);
            }
            catch
            {
                unloadEngine(ref engine);
                throw;
            }
        }

        /// <summary>
        /// The method provides recognition of the file by the specified filePath and template name.
        /// </summary>
        /// <param name="filePath">The specify to the file that is recognized.</param>
        /// <param name="templateName">The name of the template that is used to recognize the file. If it's null all templates are used.</param>
        /// <returns>The recognition result <see cref="TORLATIX.Objects.RecognitionResult"/></returns>
        public TORLATIX.Objects.RecognitionResult Recognize(string filePath, string templateName)
        {
            return Recognize(null, filePath, templateName, recognitionEngines);
        }

        /// <summary>
        /// The method provides recognition of the file by the specified stream and template name.
        /// </summary>
        /// <param name="stream">The stream from which to read a recognized file</param>
        /// <param name="templateName">The name of the template that is used to recognize the file. If it's null all templates are used.</param>
        /// <returns>The recognition result <see cref="TORLATIX.Objects.RecognitionResult"/></returns>
        public TORLATIX.Objects.RecognitionResult Recognize(Stream stream, string templateName)
        {
            return Recognize(stream, null, templateName, recognitionEngines);
        }

        

        /// <summary>
        /// Checks if a visible license is available for the specific template.
        /// </summary>
        /// <param name="name">The template name.</param>
        public bool CheckTemplateIsLicensed(string name)
        {
            // A name with no loaded engine throws KeyNotFoundException.
            return recognitionEngines[name].CheckTemplateIsLicensed();
        }

        /// <summary>
        /// Gets the engine license info.
        /// </summary>
        public License GetLicense()
        {
            return new License(engine.CurrentLicense);
        }
        /// <summary>
        /// Pre-start the engine to optimize the engine working time.
        /// It is recommended you pre-load the templates in the idle time before recognition.
        /// </summary>
        public void WarmUp()
        {
            foreach (IFormsRecognitionEngine iFormsRecognitionEngine in recognitionEngines.Values)
            {
                iFormsRecognitionEngine.WarmUp();
            }
        }

        /// <summary>
        /// Gets the instance of the <see cref="FCEngine.IEngine"/> interface referring to the inner engine object.
        /// This allows the developer to manually manage the object and to work with engine-specific methods.
        /// </summary>
        /// <returns>The reference to the object.</returns>
        public IEngine GetEngine()
        {
            return engine;
        }

        /// <summary>
        /// Realization of Dispose method of <see cref="TORLATIX.Recognition.IRecognitionManager"/> interface
        /// </summary>
        public void Dispose()
        {
            
            // Only the engine is deinitialized. Calling Dispose again does nothing, because
            // unloadEngine clears the reference.
            unloadEngine(ref engine);
        }

        /// <summary>
        /// The method provides recognition of the file by the specified template name.
        /// </summary>
        /// <param name="stream">The stream from which to read a recognized file</param>
        /// <param name="filePath">The specify to the file that is recognized.</param>
        /// <param name="templateName">The name of the template that is used to recognize the file. If it's null all templates are used.</param>
        /// <param name="engines">The dictionary of templates and their recognition engines that was loaded</param>
        /// <returns>The recognition result <see cref="TORLATIX.Objects.RecognitionResult"/></returns>
        public static TORLATIX.Objects.RecognitionResult Recognize(Stream stream, string filePath, string templateName, System.Collections.Generic.Dictionary<string, IFormsRecognitionEngine> engines)
        {
            System.Collections.Generic.List<string> templateNames = new System.Collections.Generic.List<string>();

            // templateName is a comma-separated list, and each entry is trimmed, so " A, B" gives
            // A and B. Every name is checked before any recognition runs, and a name with no
            // engine throws.
            if (!string.IsNullOrEmpty(templateName))
            {
                foreach (string tmplName in templateName.Split(','))
                {
                    string trimmed = tmplName.Trim();
                    if (!engines.ContainsKey(trimmed))
                        throw new ArgumentOutOfRangeException("templateName", "Template " + trimmed + " not found");

                    templateNames.Add(trimmed);
                }
            }
            


            // This is reached only for a null or empty templateName, since Split always yields at
            // least one entry. All engines are then tried in the dictionary's enumeration order.
            if (templateNames.Count == 0)
                templateNames.AddRange(engines.Keys);
            
            RecognitionResult result = null;
            // The first matched result wins. If nothing matches, the result of the last engine
            // tried is returned, matched or not. The result is null if every engine was skipped.
            foreach (string name in templateNames)
            {
                IFormsRecognitionEngine recognitionEngine = engines[name];

                // Engines with Count 0 are skipped and leave result unchanged.
                if (recognitionEngine.Count == 0)
                    continue;

                result = recognitionEngine.Recognize(stream, filePath, true);
                if (result != null && result.Matched)
                    break;
            }
            return result;
        }

        /// <summary>
        /// Loads workflow templates into the recognition engine.
        /// </summary>
        /// <param name="engine">The instance of the <see cref="FCEngine.IEngine"/> interface</param>
        /// <param name="templateStorage">The instance of <see cref="TORLATIX.TemplateStorage.WorkTemplateStorage"/> that contains necessary templates.</param>
        /// <param name="isServer">The value that indicates whether EngineLoader object exists in the current process.</param>
        /// <param name="recognitionParams">Additional reconition params. See <see cref="RecognitionEngineParams"/></param>
        /// <returns>Returns the dictionary object of recognition engines with keys corresponding to the recognition template names.</returns>
        public static System.Collections.Generic.Dictionary<string, IFormsRecognitionEngine> LoadTemplates(IEngine engine, TORLATIX.TemplateStorage.WorkTemplateStorage templateStorage, bool isServer, RecognitionEngineParams recognitionParams)
        {
            System.Collections.Generic.Dictionary<string, IFormsRecognitionEngine> recognitionEngines = new System.Collections.Generic.Dictionary<string, IFormsRecognitionEngine>();
            EngineInfo engineInfo = new EngineInfo();
            // Template names must be unique, and a duplicate throws. All engines share one
            // EngineInfo.
            foreach (WorkTemplate template in templateStorage)
            {
                if (recognitionEngines.ContainsKey(template.Name))
                    throw new Exception(string.Format("Template {0} already exists.", template.Name));

                IFormsRecognitionEngine recognitionEngine = FormsRecognitionEngine.Create(template, engine, engineInfo, isServer);
                recognitionEngine.Params = recognitionParams;
                recognitionEngines.Add(template.Name, recognitionEngine);
            }
            return recognitionEngines;
        }

        /// <summary>
        /// Loads the engine and licence to the recognition manager.
        /// </summary>
        /// <param name="initParams">Initialization parameters for the class. Specify <see cref="InitParams.CustomerProjectId"/> and <see cref="InitParams.LicensePassword">License Password</see> fields.</param>
        private void loadEngine(InitParams initParams)
        {
            // A second load on the same instance throws.
            if (engine != null)
                throw new Exception("Already Started");

            Marshal.ThrowExceptionForHR(GetEngineLoader(out engineLoader));
            
            // The loader needs these values before GetEngine is called.
            engineLoader.AppDataPath = initParams.AppDataPath;
            engineLoader.CustomerProjectId = initParams.CustomerProjectId;
            engineLoader.LicensePassword = initParams.LicensePassword;
            engineLoader.LicensePath = initParams.LicensePath;

            engine = engineLoader.GetEngine();
            Trace.Assert(engine != null);
        }

        /// <summary>
        /// Unloads the engine from the recognition manager.
        /// </summary>
        /// <param name="engine">The instance of the <see cref="FCEngine.IEngine"/> interface</param>
        private static void unloadEngine(ref IEngine engine)
        {
            if (engine != null)
            {
                // A failing HRESULT throws before the reference is cleared, so the engine stays
                // set.
                Marshal.ThrowExceptionForHR(DeinitializeEngine());
                engine = null;
            }
        }
    }
}
