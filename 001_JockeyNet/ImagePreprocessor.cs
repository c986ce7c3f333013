/*
 * Provides the base for XML-configured image filters, a list that loads and saves a chain of them,
 * and a loader for plug-in assemblies. Each filter reads its type, name and enabled attributes
 * from a SimpleXmlTag and writes them back in Save. ImageProcList builds each entry through
 * PluginManager.CreateImageproc, which picks the concrete class by the type attribute.
 * ModuleStorage scans a directory for DLLs once per process, creates the first suitable
 * ExternalModule subclass in each, calls Init and keeps it.
 */
using System;
using System.Collections.Generic;
using TORLATIX.Tools.Xml;
using System.Drawing;
using TORLATIX.Tools.Logs;
using System.Reflection;
using TORLATIX.Tools;

namespace TORLATIX.Objects
{
  public abstract class ImagePreprocessor
  {
    string name;
    bool enabled;
    string type;

    public abstract Bitmap ProcessImage(Bitmap bmp);

    public abstract ImagePreprocessor Clone();

    public ImagePreprocessor(string type)
    {
      this.type = type;
    }

    public ImagePreprocessor(SimpleXmlTag tag)
    {
      type = tag.Get("type", (string)null);
      name = tag.Get("name", (string)null);
      // A missing enabled attribute means true, which matches Save writing it only when false.
      enabled = tag.Get("enabled", true);
    }

    public virtual void Save(SimpleXmlTag tag)
    {
      tag.Set("type", type);
      tag.Set("name", name);
      if (!enabled) tag.Set("enabled", enabled);
    }

    public string Name
    {
      get { return name; }
      set { name = value; }
    }

    public bool Enabled
    {
      get { return enabled; }
      set { enabled = value; }
    }

    public string Type
    {
      get { return type; }
    }
  }

  [Serializable]
  public class ImageProcList : List<ImagePreprocessor>
  {
    public ImageProcList()
    {
    }
    public ImageProcList(SimpleXmlTag tag)
    {
      foreach (SimpleXmlTag itemTag in tag.Items("imageproc"))
      {
        ImagePreprocessor proc = PluginManager.CreateImageproc(itemTag);
        // CreateImageproc throws for an unregistered type, so one bad entry aborts loading of the
        // whole list.
        if (proc != null) Add(proc);
      }
    }

    public void Save(SimpleXmlTag tag)
    {
      foreach (ImagePreprocessor imageproc in this)
        imageproc.Save(tag.Add("imageproc"));
    }

  }

  public static class ModuleStorage
  {
    public static void LoadModulesInDir(string modulesDirPath)
    {
      // Only the first call scans: later calls, even with another directory, do nothing. A missing
      // directory still counts as initialised.
      if (modules == null)
      {
        modules = new List<ExternalModule>();
        loaded = new Dictionary<string, bool>();
        if (!System.IO.Directory.Exists(modulesDirPath))
          return;
        foreach (string fileName in System.IO.Directory.GetFiles(modulesDirPath, "*.dll"))
          if (!loaded.ContainsKey(fileName))
            loaded.Add(fileName, loadModule(fileName));
      }
    }

    static bool loadModule(string fileName)
    {
      if (!System.IO.File.Exists(fileName)) return false;
      try
      {
        Assembly assembly;
        // memoryMode, false here, loads from the bytes instead of the path, so the DLL file is not
        // held by the loader.
        if (memoryMode)
          assembly = Assembly.Load(System.IO.File.ReadAllBytes(fileName));
        else
          assembly = Assembly.LoadFrom(fileName);
        foreach (Type t in assembly.GetTypes())
        {
          // Only the first ExternalModule subclass with a public parameterless constructor in an
          // assembly is created; the method returns right after its Init.
          if (t.IsSubclassOf(typeof(ExternalModule)) && t.GetConstructor(new Type[] { }) != null)
          {
            ExternalModule mod = (ExternalModule)Activator.CreateInstance(t);
            mod.Init();
            modules.Add(mod);
            return true;
          }
        }
      }
      catch (Exception ex)
      {
        TORLATIX.Tools.Logs.Log.WriteWarning(ex, "Ошибка при инициализации модуля " + fileName);
        // The error propagates after logging and stops the directory scan. Later DLLs stay
        // unloaded, and because modules is already set, calling again won't rescan.
        throw ex;
      }
      // Reached when the assembly has no qualifying type; the scan records false for the file.
      return false;
    }

    static List<ExternalModule> modules;
    static Dictionary<string, bool> loaded;
    static bool memoryMode = false;
  }
}
