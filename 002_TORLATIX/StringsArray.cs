/*
 * Offers COM clients a named list of strings by forwarding every call to a wrapped AssocArray;
 * FieldsCollection.GetArray fills one keyed by field Id. Count together with Name(index) lets a
 * client enumerate the keys, and Value fetches a value by key.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using System.Runtime.ConstrainedExecution;
using System.Drawing.Imaging;
using TORLATIX.Tools.Xml;
using TORLATIX.Tools.Logs;
using TORLATIX.Objects;
using TORLATIX.Tools.Collections;

namespace TORLATIX.PassportReaderSdk
{
  class StringsArray : IStringsArray
  {
    private AssocArray array;
    internal AssocArray Array
    {
      get { return array; }
    }

    /// <summary>
    /// Keeps the array as given; every member dereferences it, so it must not be null.
    /// </summary>
    internal StringsArray(AssocArray array)
    {
      this.array = array;
    }

    #region Члены IStringsArray

    [ComVisible(true)]
    public int Count
    {
      get { return array.Count; }
    }

    [ComVisible(true)]
    public string Name(int index)
    {
      return array.Name(index);
    }

    [ComVisible(true)]
    public bool Contains(string name)
    {
      return array.Contains (name);
    }

    [ComVisible(true)]
    public string Value(string name)
    {
      return array.Value (name);
    }

    [ComVisible(true)]
    public void Set(string name, string value)
    {
      array.Set (name, value);
    }

    [ComVisible(true)]
    public void Remove(string name)
    {
      array.Remove (name);
    }

    [ComVisible(true)]
    public void Clear()
    {
      array.Clear();
    }
    #endregion
  }
}
