/*
 * Exposes recognition start-up settings to COM clients through a thin wrapper. Every property
 * reads and writes straight through to an inner recognition InitParams object, so nothing is
 * stored here. One constructor creates a fresh inner object; the other wraps one supplied by the
 * caller.
 */
using System;
using System.Runtime.InteropServices;
using TORLATIX.Tools.Xml;
using TORLATIX.Tools.Logs;
using TORLATIX.Objects;
using System.Drawing.Imaging;
using TORLATIX.Recognition;

namespace TORLATIX.PassportReaderSdk
{
  [Guid("704DF5E2-EAFC-4097-BC5A-BDA752A35122")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComDefaultInterface (typeof (IInitParams))]
  [ComVisible(true)]
  public class InitParams : IInitParams, IDisposable
  {
    private TORLATIX.Recognition.InitParams initParams;
    public InitParams()
    {
      initParams = new TORLATIX.Recognition.InitParams();
    }

    public string AppDataPath
    {
      get { return initParams.AppDataPath; }
      set { initParams.AppDataPath = value; }
    } 

    public string CustomerProjectId
    {
      get { return initParams.CustomerProjectId; }
      set { initParams.CustomerProjectId = value; }
    }

    public string LicensePath
    {
      get { return initParams.LicensePath; }
      set { initParams.LicensePath = value; }
    } 

    public string LicensePassword
    {
      get { return initParams.LicensePassword; }
      set { initParams.LicensePassword = value; }
    } 

    public string FCEnginePath
    {
      get { return initParams.FCEnginePath; }
      set { initParams.FCEnginePath = value; }
    }

    public string TemplatesPath
    {
      get { return initParams.TemplatesPath; }
      set { initParams.TemplatesPath = value; }
    }

    /// <summary>
    /// Drops the inner object and forces a garbage collection; properties must not be used
    /// afterwards because they dereference that object.
    /// </summary>
    public void Dispose()
    {
      initParams = null;
      GC.Collect();
    }
    /// <summary>
    /// Wraps the given object itself, so setters here change the caller's object.
    /// </summary>
    public InitParams(TORLATIX.Recognition.InitParams internalInitParams)
    {
      initParams = internalInitParams;
    }
  }
}
