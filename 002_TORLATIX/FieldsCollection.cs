/*
 * Wraps one recognition result as a list of recognized fields. The constructor builds the list
 * once from the result's blocks, in order, and gives each field the engine and the result's image.
 * Fields can be found by index, Id or Name. The list is serialized either as XML under a result
 * tag or as a string array keyed by field Id. Public members log any exception and rethrow it.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using TORLATIX.Tools.Collections;
using TORLATIX.Objects;
using TORLATIX.Tools.Xml;
using TORLATIX.Tools.Logs;

namespace TORLATIX.PassportReaderSdk
{
  using Image = System.Drawing.Image;

  class FieldsCollection : IFieldsCollection
  {
    public string Template { get { return _result.TemplateName; } }
    /// <summary>
    /// Maps the angle in degrees to the enum; any other value, such as 0 or 45, counts as no
    /// rotation.
    /// </summary>
    public RotationType Rotation
    {
      get
      {
        switch (_result.Rotation)
        {
          case 90: return RotationType.Clockwise;
          case 180: return RotationType.UpsideDown;
          case 270: return RotationType.CounterClockwise;
          default: return RotationType.NoRotation;
        }
      }
    }

    readonly RecognitionResult _result;

    readonly List<RecognizedField> _list = new List<RecognizedField>();
    internal FieldsCollection(RecognitionEngine engine, RecognitionResult result)
    {
      _result = result;
      if (result.Blocks.Count > 0)
      {
        for (var i = 0; i < result.Blocks.Count; i++)
          _list.Add(new RecognizedField(engine, result.Blocks[i], result.Image));
      }
    }

    #region Члены IFieldsCollection
    public int Count
    {
      get { return _list.Count; }
    }

    /// <summary>
    /// An index outside 0 to Count-1 makes the list throw; the exception is logged and rethrown.
    /// </summary>
    public IRecognizedField Item(int index)
    {
      try
      {
        return _list[index];
      }
      catch (Exception ex)
      {
        Log.WriteException(ex);
        throw;
      }
    }

    public IRecognizedField Field(string id)
    {
      try
      {
        // SecondName is accepted as another name for LastName, so Field("SecondName") returns the
        // LastName field.
        if (id == "SecondName") id = "LastName";
        foreach (var rf in _list)
        {
          if (rf.Id == id) return rf;
        }
        // Returns the first match, or null when none matches; FieldValue turns that null into its
        // default.
        return null;
      }
      catch (Exception ex)
      {
        Log.WriteException(ex);
        throw;
      }
    }

    public string FieldValue(string id, string def)
    {
      var field = Field(id);
      if (field == null) return def;
      return field.Value;
    }

    public bool Contains(string name)
    {
      try
      {
        foreach (var rf in _list)
        {
          // Matches on Name, not on Id as Field does, so the two lookups can disagree for the same
          // string.
          if (rf.Name == name) return true;
        }
        return false;
      }
      catch (Exception ex)
      {
        Log.WriteException(ex);
        throw;
      }
    }

    internal void Save(SimpleXmlTag tag, SaveType save, ImageType type)
    {
      tag.Set("template", Template);
      foreach(var f in _list)
      {
        f.Save(tag.Add("field"), save, type);
      }
    }

    public string GetXml(SaveType save, ImageType type)
    {
      try
      {
        var tag = SimpleXmlTag.Create("result");
        Save(tag, save, type);
        return tag.ToString();
      }
      catch (Exception ex)
      {
        Log.WriteException(ex);
        throw;
      }
    }

    public IStringsArray GetArray(SaveType save, ImageType type)
    {
      try
      {
        var array = new StringsArray(new AssocArray());
        foreach (var f in _list)
        {
          array.Set(f.Id, f.GetString(save, type));
        }
        return array;
      }
      catch (Exception ex)
      {
        Log.WriteException(ex);
        throw;
      }
    }
    #endregion

    public Bitmap Image
    {
      get
      {
        if (!_result.AllowNewBehaviour)
          return null;
        return _result.Image;
      }
    }

    /// <summary>
    /// Each call creates a new GDI bitmap handle, which the caller must free with DeleteObject.
    /// Like Image, it yields nothing (IntPtr.Zero) unless the result allows new behaviour.
    /// </summary>
    public IntPtr GetImage()
    {
      if (!_result.AllowNewBehaviour)
        return IntPtr.Zero;
      return _result.Image.GetHbitmap();
    }
  }
}
