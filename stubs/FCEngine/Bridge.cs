// Stand-in (stubs/) for FlexiCapture Engine, the recognition engine that the SDK hosts: not the engine, a plain
// replacement that lets the project's code run. Its licence always refuses. bridge.c (built as FCEngine.dll)
// hands the project's native calls to this class.
using System;
using System.Runtime.InteropServices;
using FCEngine;

namespace FCEngineStub
{
    /// <summary>
    /// Base of the stand-in objects that the project releases with Marshal.ReleaseComObject: deriving from a
    /// [ComImport] class makes them COM objects whose calls go to their managed members.
    /// </summary>
    [ComImport, Guid("3b8f5c2e-6d0a-4a51-9f7e-2c1d4e8a9b60")]
    public class ComObject
    {
    }

    public static class Bridge
    {
        [DllImport("ole32.dll")]
        static extern int RegisterComObjectBase(string name);

        static bool registered;

        /// <summary>Registers the no-op constructor of ComObject before the first stand-in COM object is made</summary>
        public static void Register()
        {
            lock (typeof(Bridge))
            {
                if (!registered)
                    Marshal.ThrowExceptionForHR(RegisterComObjectBase(typeof(ComObject).FullName + "::.ctor"));
                registered = true;
            }
        }

        /// <summary>FCEngine.dll GetEngineLoader: the in-process loader</summary>
        public static IntPtr GetEngineLoader()
        {
            return Marshal.GetIUnknownForObject(new EngineLoader());
        }

        /// <summary>ole32 CoCreateInstance: the out-of-process loader; other classes get the native half of a ComObject</summary>
        public static IntPtr CreateInstance(IntPtr clsid)
        {
            Guid id = (Guid)Marshal.PtrToStructure(clsid, typeof(Guid));
            if (id == typeof(OutprocLoaderClass).GUID)
                return Marshal.GetIUnknownForObject(new EngineLoader());
            return IntPtr.Zero;
        }
    }

    /// <summary>
    /// The engine loader: every licence is refused, whatever the project id, licence file or password
    /// </summary>
    public class EngineLoader : OutprocLoader, IWorkProcessControl
    {
        /// <summary>CLASS_E_NOTLICENSED</summary>
        public const int NotLicensed = unchecked((int)0x80040112);

        public string AppDataPath { get; set; }
        public string CustomerProjectId { get; set; }
        public string LicensePassword { get; set; }
        public string LicensePath { get; set; }

        public IEngine GetEngine()
        {
            throw Refusal(CustomerProjectId);
        }

        public IEngine LoadEx(string SerialNumber, string Reserved1, string Reserved2, string AppDataPath)
        {
            throw Refusal(SerialNumber);
        }

        static COMException Refusal(string projectId)
        {
            return new COMException("FlexiCapture Engine stand-in: the licence is not activated (project id '" + projectId + "')", NotLicensed);
        }

        public void Unload()
        {
        }

        public void SetPriorityClass(int dwPriorityClass)
        {
        }

        public void SetParentProcessId(int ID)
        {
        }
    }
}
