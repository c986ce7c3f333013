using System.IO;
using TORLATIX.Objects;
using FCEngine;
using TORLATIX.TemplateStorage;


namespace TORLATIX.Recognition.ParallelWorker
{
    /// <summary>
    /// The ParallelRecognitionManager implements concurrent recognition
    /// process using thread pool.
    /// Please note default thread pool size is equal to number of threads  
    /// allowed by engine license.
    /// </summary>
    public class ParallelRecognitionManager : IRecognitionManager
    {
        /// <summary>
        /// Holds the worker pool. Dispose sets it to null, so any member called after disposal
        /// throws NullReferenceException.
        /// </summary>
        TaskProcessor<ParallelRecognizer> _taskProcessor;


        /// <summary>
        /// Initializes a new instance of <see cref="ParallelRecognitionManager">Recognition Manager</see> class.
        /// </summary>
        /// <param name="initParams">Initialization parameters for the class. Specify <see cref="InitParams.CustomerProjectId"/> and <see cref="InitParams.LicensePassword">License Password</see> fields.</param>
        /// <param name="templates">The instance of <see cref="TORLATIX.TemplateStorage.WorkTemplateStorage"/> that contains necessary templates.</param>
        /// <param name="recognitionParams">Additional reconition params. See <see cref="RecognitionEngineParams"/></param>
        public ParallelRecognitionManager(InitParams initParams, WorkTemplateStorage templates, RecognitionEngineParams recognitionParams)
        {
            // Only these InitParams fields reach the workers. The template storage and recognition
            // params are passed by reference, not copied.
            RecognizerInitData initData = new RecognizerInitData();
            initData.EnginePath = initParams.FCEnginePath;
            initData.Serial = initParams.CustomerProjectId;
            initData.LicensePath = initParams.LicensePath;
            initData.LicensePassword = initParams.LicensePassword;
            initData.TemplateStorage = templates;
            initData.AppDataPath = initParams.AppDataPath;
            initData.RecognitionParams = recognitionParams;

            _taskProcessor = new TaskProcessor<ParallelRecognizer>(initData);
        }

        #region IRecognitionManager Members

        /// <summary>
        /// Realization of Dispose method of <see cref="TORLATIX.Recognition.IRecognitionManager"/> interface
        /// to perform necessary steps to unload from memory.
        /// </summary>
        public void Dispose()
        {
            // A second Dispose call throws, because it dereferences the field nulled by the first
            // call.
            _taskProcessor.Dispose();
            _taskProcessor = null;
        }

        /// <summary>
        /// The method provides recognition of the file by the specified filePath and template name.
        /// </summary>
        /// <param name="filePath">The specify to the file that is recognized.</param>
        /// <param name="templateName">The name of the template that is used to recognize the file. If it's null all templates are used. </param>
        /// <returns>The recognition result <see cref="TORLATIX.Objects.RecognitionResult"/></returns>
        public RecognitionResult Recognize(string filePath, string templateName)
        {
            // A file-path request leaves Stream null. A stream request leaves FilePath null. So
            // each task carries exactly one source.
            ParallelTask data = new ParallelTask();
            data.FilePath = filePath;
            data.TemplateName = templateName;

            // Result is read as soon as ProcessTask returns, so the processor must have filled it
            // in by then. Otherwise null is returned.
            _taskProcessor.ProcessTask(data);
            return data.Result;
        }

        /// <summary>
        /// The method provides recognition of the file by the specified stream and template name.
        /// </summary>
        /// <param name="stream">The stream from which to read a recognized file</param>
        /// <param name="templateName">The name of the template that is used to recognize the file. If it's null all templates are used.</param>
        /// <returns>The recognition result <see cref="TORLATIX.Objects.RecognitionResult"/></returns>
        public RecognitionResult Recognize(Stream stream, string templateName)
        {
            ParallelTask data = new ParallelTask();
            data.Stream = stream;
            data.TemplateName = templateName;

            _taskProcessor.ProcessTask(data);
            return data.Result;
        }

        /// <summary>
        /// Pre-start the engine to optimize the engine working time.
        /// It is recommended you pre-load the templates in the idle time before recognition.
        /// </summary>
        public void WarmUp()
        {
            _taskProcessor.WarmUp();
        }

        /// <summary>
        /// Gets the instance of the <see cref="FCEngine.IEngine"/> interface referring to the inner engine object.
        /// This allows the developer to manually manage the object and to work with engine-specific methods.
        /// </summary>
        /// <returns>The reference to the object.</returns>
        public IEngine GetEngine()
        {
            // Only the first worker's engine is exposed. Changes made through it are not passed to
            // the other workers by this class.
            return _taskProcessor.FirstWorker.GetEngine();
        }

        /// <summary>
        /// Checks if a visible license is available for the specific template.
        /// </summary>
        /// <param name="name">The template name.</param>
        /// <returns>true if a visible license is available, false if not</returns>
        public bool CheckTemplateIsLicensed(string name)
        {
            // Answered by the first worker alone. All workers share the same init data.
            return _taskProcessor.FirstWorker.CheckTemplateIsLicensed(name);
        }

        /// <summary>
        /// Wraps the first worker's current engine license in a new License object on every call.
        /// </summary>
        public License GetLicense()
        {
            return new License(_taskProcessor.FirstWorker.GetEngine().CurrentLicense);
        }

        #endregion
    }


    /// <summary>
    /// Settings carrier that the manager fills from InitParams and hands to the task processor.
    /// </summary>
    internal class RecognizerInitData
    {
        public string EnginePath;
        public string Serial;
        public string LicensePath;
        public string LicensePassword;
        public WorkTemplateStorage TemplateStorage;
        public string AppDataPath;
        public RecognitionEngineParams RecognitionParams;
    }
}
