/*
 * Holds the small data types used around the recognition engine. They cover a license-state
 * snapshot, initialisation settings, a wrapper over the engine license, event arguments, behaviour
 * switches, a stream adapter the engine reads image bytes from, and a warm-up flag. ReadStream is
 * what FileAdapter hands to the engine. EngineInfo is passed into FormsRecognitionEngine so that
 * several instances can share one engine-level warm-up state.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using TORLATIX.Objects;
using FCEngine;

namespace TORLATIX.Recognition
{
    /// <summary>
    /// Records license state in one of three ways: an init error with its message, a plain
    /// activated flag, or activated with an expiry. Only the engine constructor sets an expiry. The
    /// other two keep DateTime.MinValue, so for them IsTimeExpired and IsExpired are always true.
    /// </summary>
    public class EngineLicense
    {
        public EngineLicense(string message)
        {
            hasInitErrors = true;
            errorMessage = message;
        }

        public EngineLicense(bool activated)
        {
            hasInitErrors = false;
            isActivated = activated;
        }

        /// <summary>
        /// The engine argument is not read. The result is always activated, with expiry set to one
        /// year after construction on the local clock.
        /// </summary>
        public EngineLicense(IEngine engine)
        {
            this.expires = DateTime.Now.AddYears(1);
            hasInitErrors = false;
            isActivated = true;
        }

        public bool IsActivated { get { return isActivated; } }
        public bool HasInitErrors { get { return hasInitErrors; } }

        public DateTime Expires { get { return expires; } }
        public bool IsTimeExpired { get { return DateTime.Now >= expires; } }
        /// <summary>
        /// A license counts as expired if it is not activated or if its expiry time has been
        /// reached.
        /// </summary>
        public bool IsExpired { get { return !IsActivated || IsTimeExpired; } }

        public String ErrorMessage { get { return errorMessage; } }
        private bool isActivated = false;
        private bool hasInitErrors = false;
        private DateTime expires = DateTime.MinValue;
        private string errorMessage;
    }

    /// <summary>
    /// Plain settings holder; each property passes its string through with no checks, and each
    /// defaults to null.
    /// </summary>
    public class InitParams
    {
        public InitParams()
        {
        }

        /// <summary>
        /// Application data/Public documents directory for TORLATIX FlexiCapture Engine storage files
        /// </summary>
        public string AppDataPath
        {
            get { return _appDataPath; }
            set { _appDataPath = value; }
        }

        /// <summary>
        /// TORLATIX Customer Project ID
        /// </summary>
        public string CustomerProjectId
        {
            get { return _customerProjectId; }
            set { _customerProjectId = value; }
        }

        /// <summary>
        /// TORLATIX FlexiCapture License Path
        /// </summary>
        public string LicensePath
        {
            get { return _licensePath; }
            set { _licensePath = value; }
        }

        /// <summary>
        /// TORLATIX FlexiCapture License Password
        /// </summary>
        public string LicensePassword
        {
            get { return _licensePassword; }
            set { _licensePassword = value; }
        }

        /// <summary>
        /// Custom FlexiCapture Engine Path
        /// </summary>
        public string FCEnginePath
        {
            get { return _fcenginePath; }
            set { _fcenginePath = value; }
        }

        /// <summary>
        /// Directory to search for templates
        /// </summary>
        public string TemplatesPath
        {
            get { return _templatesPath; }
            set { _templatesPath = value; }
        }

        string _appDataPath;
        string _customerProjectId;
        string _licensePath;
        string _licensePassword;
        string _fcenginePath;
        string _templatesPath;
    }

    /// <summary>
    /// Forwards every member to the wrapped ILicense with no caching, so each property read queries
    /// the engine object.
    /// </summary>
    public class License
    {
        public string SerialNumber { get { return license.SerialNumber; } }
        public bool IsActivated { get { return license.IsActivated; } }
        public int RemainingUnits { get { return license.RemainingUnits; } }
        public int AllowedCoresCount { get { return license.AllowedCoresCount; } }
        /// <summary>
        /// Returns the engine's result unchanged, along with the year, month and day through the
        /// out parameters.
        /// </summary>
        public bool ExpirationDate(out int year, out int month, out int day)
        {
            return license.ExpirationDate(out year, out month, out day);
        }

        public License(ILicense license)
        {
            this.license = license;
        }

        ILicense license;
    }

    /// <summary>
    /// Carries the RecognitionStep that FormsRecognitionEngine reports through its StepCompleted
    /// event.
    /// </summary>
    public class StepCompleteEventArgs
    {
        private RecognitionStep completedStep;

        public RecognitionStep CompletedStep { get { return this.completedStep; } }

        public StepCompleteEventArgs(RecognitionStep step)
        {
            this.completedStep = step;
        }
    }

    public class PluginExceptionEventArgs
    {
        private Exception exception;

        public Exception Exception { get { return exception; } }

        public PluginExceptionEventArgs(Exception e)
        {
            exception = e;
        }
    }

    public class RecognitionEngineParams
    {
        /// <summary>
        /// Allows new engine behaviour. Default value: false (old behaviour).
        /// </summary>
        public bool AllowNewBehaviour;

        // default value is true
        public bool EnableReprocessing = true;
    }

    /// <summary>
    /// Adapts a .NET Stream to the engine's IReadStream interface. It can wrap an existing stream,
    /// a byte array or a bitmap.
    /// </summary>
    internal class ReadStream : IReadStream, IDisposable
    {
        private System.IO.Stream stream;

        public System.IO.Stream Stream
        {
            get { return stream; }
            set { stream = value; }
        }

        public ReadStream(System.IO.Stream stream)
        {
            this.stream = stream;
        }

        public ReadStream(byte[] body)
        {
            this.stream = new System.IO.MemoryStream(body);
        }

        /// <summary>
        /// Encodes the bitmap as TIFF into memory.
        /// </summary>
        public ReadStream(Bitmap bmp)
        {
            MemoryStream stream = new MemoryStream();
            bmp.Save(stream, System.Drawing.Imaging.ImageFormat.Tiff);
            // Rewinds the stream so reads start at the first encoded byte; otherwise the first
            // Read would return 0.
            stream.Position = 0;
            this.stream = stream;
        }

        /// <summary>
        /// Close only rewinds the stream, so the same ReadStream can be read again from the start;
        /// the stream is released only by Dispose.
        /// </summary>
        public void Close()
        {
            stream.Position = 0;
        }

        public void Dispose()
        {
            stream.Dispose();
        }

        /// <summary>
        /// Allocates exactly count bytes, but returns how many were actually read, which can be
        /// fewer near the end. Callers must use the return value, not data.Length.
        /// </summary>
        public int Read(out byte[] data, int count)
        {
            data = new byte[count];
            return stream.Read(data, 0, count);
        }

        public int Read(out Array data, int count)
        {
            byte[] buffer = new byte[count];
            int read = stream.Read(buffer, 0, count);
            data = buffer;
            return read;
        }
    }

    /// <summary>
    /// FormsRecognitionEngine.WarmUp sets IsWarmedUp after the engine-level warm-up has run, so any
    /// instance given the same EngineInfo skips that step.
    /// </summary>
    public class EngineInfo
    {
        public bool IsWarmedUp;
    }
}
