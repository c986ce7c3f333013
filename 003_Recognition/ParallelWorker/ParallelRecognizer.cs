/*
 * Runs one out-of-process engine for each worker in the TaskProcessor pool. Init loads the engine
 * from the RecognizerInitData settings, reads the licensed core count, and builds one recognition
 * engine per template. DoWork and DoWarmUp then reuse that dictionary, and Dispose unloads the
 * engine. Recognition is delegated to the static methods of SimpleRecognitionManager, so the
 * parallel and single-threaded managers match templates the same way.
 */
using System;
using System.IO;
using System.Diagnostics;
using FCEngine;

namespace TORLATIX.Recognition.ParallelWorker
{
    internal class ParallelRecognizer : IUserWorker
    {
        IEngineLoader _engineLoader;
        IEngine _engine;
        EngineLicense license;
        int _workersCountLimit;
        System.Collections.Generic.Dictionary<string, IFormsRecognitionEngine> recognitionEngines;

        #region IUserWorker Members

        public void Init(object data)
        {
            RecognizerInitData initData = data as RecognizerInitData;

            loadEngine(
                initData.EnginePath,
                initData.Serial,
                initData.LicensePath,
                initData.LicensePassword,
                initData.AppDataPath);

            // The pool reads this value only from its first worker to decide how many workers to
            // create, so the limits of later workers are never used.
            _workersCountLimit = _engine.CurrentLicense.AllowedCoresCount;



            // Each worker builds its own dictionary of template engines from the same template
            // storage object, passing true for isServer.
            recognitionEngines = SimpleRecognitionManager.LoadTemplates(_engine, initData.TemplateStorage, true, initData.RecognitionParams);
        }


        public void Dispose()
        {
            unloadEngine();
        }

        public void DoWork(object data)
        {
            ParallelTask task = data as ParallelTask;
            // A non-null stream takes precedence, and FilePath is then ignored.
            if (task.Stream != null)
                task.Result = SimpleRecognitionManager.Recognize(task.Stream, null, task.TemplateName, recognitionEngines);
            else
                task.Result = SimpleRecognitionManager.Recognize(null, task.FilePath, task.TemplateName, recognitionEngines);
        }

        public void DoWarmUp()
        {
            foreach (IFormsRecognitionEngine recognitionEngine in recognitionEngines.Values)
            {
                recognitionEngine.WarmUp();
            }
        }

        public int GetWorkersCountLimit()
        {
            return _workersCountLimit;
        }

        public IEngine GetEngine()
        {
            return _engine;
        }

        /// <summary>
        /// The dictionary indexer is used directly, so a name that was not in the template storage
        /// throws KeyNotFoundException.
        /// </summary>
        public bool CheckTemplateIsLicensed(string name)
        {
            return recognitionEngines[name].CheckTemplateIsLicensed();
        }

        #endregion

        private void loadEngine(string path, string serial, string filename, string password, string appDataPath)
        {
            // Forces a collection and waits for finalizers, so objects already waiting for
            // finalization are finalized before a new engine is loaded.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

            if (_engine != null)
                throw new Exception("Already Started");

            license = null;
            // If FCEngine.dll is not in path, no load is attempted and the license is built from
            // an error message that names the folder.
            if (System.IO.File.Exists(System.IO.Path.Combine(path, "FCEngine.dll")))
            {
                // The current directory is switched to the engine folder during the load and
                // restored afterwards. An empty path leaves it unchanged.
                string curdir = Directory.GetCurrentDirectory();
                if (!String.IsNullOrEmpty(path))
                    Directory.SetCurrentDirectory(path);
            
                try
                {
                    try
                    {
                        _engineLoader = new OutprocLoader();

                        int procid = Process.GetCurrentProcess().Id;
                        ((IWorkProcessControl)_engineLoader).SetParentProcessId(procid);

                        _engine = _engineLoader.LoadEx(serial, filename, password, appDataPath);
                        _engine.ApplicationTitle = "TORLATIX Passport Reader SDK";
                        _engine.MessagesLanguage = MessagesLanguageEnum.ML_English;
                    }
                    catch (Exception ex)
                    {
                        // A message containing this code is turned into an explanation about COM
                        // launch permission; any other failure is rethrown unchanged.
                        if (ex.Message.Contains("80070005"))
                        {
                            throw new Exception(@"Launch permission for the work-process COM-object is not granted.
                        Use DCOMCNFG to change security settings for the object. (" + ex.Message + ")");
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any load failure, including the rewrapped one, becomes a license object
                    // built from its message, so the error surfaces through the checks at the end.
                    license = new EngineLicense(ex.Message);
                }
            
                Directory.SetCurrentDirectory(curdir);
            
                if (license == null)
                    license = new EngineLicense(_engine);
            }
            else
            {
                license = new EngineLicense("Engine не найден в папке: " + path);
            }

            // An expired license discards the engine reference before the exception below is
            // thrown.
            if (license.IsExpired)
                _engine = null;

            // The checks run in this order: an init error is reported before a missing activation,
            // and a missing activation before expiry.
            if (license.HasInitErrors)
                throw new Exception(license.ErrorMessage);
            if (!license.IsActivated)
                throw new Exception("Engine not activated");
            if (license.IsExpired)
                throw new Exception("License is expired");
        }


        private void unloadEngine()
        {
            _engineLoader.Unload();
            _engine = null;
            _engineLoader = null;
        }
    }
}
