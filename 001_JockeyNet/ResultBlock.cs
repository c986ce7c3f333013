/*
 * Models a node in a tree of recognition results. Each block ties a TemplateField to its found
 * area, typed values and diagnostics, and owns child blocks. The nested ResultBlocksList keeps
 * each child's parent pointer in step with list membership, and Parent, Find and path navigation
 * depend on that. Find resolves slash-separated paths relative to the block: a leading slash
 * starts at the root, "." and ".." work as usual, and name[n] picks a matching child. Save
 * serialises the block and its whole subtree into a SimpleXmlTag.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using TORLATIX.Tools;
using TORLATIX.Tools.Collections;
using TORLATIX.Tools.Xml;
using System.Diagnostics;

namespace TORLATIX.Objects
{
  [Serializable]
  public class ResultBlock
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    ResultBlocksList blocks;
    ResultBlock parent;
    TemplateField field;
    Rect rect;

    /// <summary>
    /// Only the field matching field.Type is written as the value attribute in Save; the text is
    /// saved separately.
    /// </summary>
    int intValue;
    double doubleValue;
    bool boolValue;
    DateTime dateValue;
    ParamString<ResultChar> textValue;

    List<string> errors = new List<string>();
    List<string> warnings = new List<string>();

    #region Constructors
    public ResultBlock(TemplateField field)
    {
      this.field = field;
      this.blocks = new ResultBlocksList(this);
    }
    #endregion

    public ResultBlocksList Blocks
    {
      get { return blocks; }
    }

    public TemplateField Field
    {
      get { return field; }
      set { field = value; }
    }
    #region Paths

    public bool Contains(string path)
    {
      return Find(path) != null;
    }

    public ResultBlock this[string path]
    {
      get
      {
        ResultBlock result = Find(path);
        if (result == null)
          throw new ArgumentOutOfRangeException("path");
        return result;
      }
    }

    public ResultBlock Find(string path)
    {
      #region прочая херня
      // Also ends the recursion, since each step passes on the remaining path and null once
      // nothing is left.
      if (string.IsNullOrEmpty(path))
        return this;

      if (path.StartsWith("/"))
      {
        ResultBlock current = this;
        while (current.parent != null)
          current = current.parent;
        // Example: "/a/b" climbs to the root and resolves "a/b" there.
        return current.Find(path.Substring(1));
      }

      // With a limit of 2, "a/b/c" splits into "a" and "b/c".
      string[] parts = path.Split(new char[] { '/' }, 2);
      string block = parts[0];
      path = parts.Length > 1 ? parts[1] : null;

      if (block == ".")
      {
        return Find(path);
      }
      else if (block == "..")
      {
        // ".." from the root yields null rather than staying at the root.
        if (parent == null)
          return null;
        return parent.Find(path);
      }
      #endregion
      #region полезная часть
      // "line[2]" gives name "line" and index 2. "line[]" matches with empty digits, so int.Parse
      // throws FormatException. Too many digits throw OverflowException.
      Regex indexedBlock = new Regex(@"^([^\[]*)\[([0-9]*)\]$", RegexOptions.Singleline);
      Match m = indexedBlock.Match(block);
      int num = 0;
      if (m.Success)
      {
        num = int.Parse(m.Groups[2].Value);
        block = m.Groups[1].Value;
      }

      // The index is zero-based over children with this name: [2] skips two matches and takes the
      // third. Children whose field is Multiple are never matched.
      foreach (ResultBlock item in blocks)
        if (block == item.Field.Name && !item.field.Multiple)
        {
          if (num-- == 0)
            return item.Find(path);
        }
      return null;
      #endregion
    }
    #endregion

    public ResultBlock Parent
    {
      get { return parent; }
      set
      {
        // The setter assigns no field itself: the list hooks clear the old back-pointer on removal
        // and set the new one on insertion.
        if (parent != null) parent.Blocks.Remove(this);
        if (value != null) value.Blocks.Add(this);
      }
    }

    [Serializable]
    public class ResultBlocksList : ControlledList<ResultBlock>
    {
      ResultBlock parent;
      public ResultBlocksList(ResultBlock parent)
      {
        this.parent = parent;
      }

      protected override bool CanInsert(int index, ResultBlock value)
      {
        // Sets the back-pointer whenever an item is accepted. It does not detach the item from
        // another parent's list, so move blocks through Parent instead.
        value.parent = parent;
        return true;
      }

      protected override bool CanRemove(int index)
      {
        // The item is read through the indexer so its parent can be cleared before it leaves the
        // list.
        this[index].parent = null;
        return true;
      }

      protected override bool CanClear()
      {
        foreach (ResultBlock x in this)
          x.parent = null;
        return true;
      }
    }
    public Rect Rect
    {
      get { return rect; }
      set { rect = value; }
    }

    public bool IsFound
    {
      // Depends on Rect.IsEmpty, so a block with a default rectangle reports not found.
      get { return !rect.IsEmpty; }
    }



    public virtual void Save(SimpleXmlTag tag)
    {
      tag.Set("name", field.Name);
      // Fields of type None omit the type attribute and fall to the text case below.
      if (field.Type != FieldValueType.None)
        tag.Set("type", field.Type);
      switch (field.Type)
      {
        case FieldValueType.Boolean:
          tag.Set("value", boolValue);
          break;
        case FieldValueType.Currency:
          tag.Set("value", doubleValue);
          break;
        case FieldValueType.DateTime:
          tag.Set("value", dateValue);
          break;
        case FieldValueType.Number:
          tag.Set("value", intValue);
          break;
        default:
          if (!ParamString<ResultChar>.IsNullOrEmpty(TextValue))
            tag.Set("value", StringValue);
          break;
      }
      // Written for any field type whenever there is text, so typed fields also keep their
      // recognised text.
      if (TextValue != null && TextValue.Length > 0)
      {
        SimpleXmlTag ctag = tag.Add("text");
        ctag.Set("block", StringValue);
        if (TextValue.Advance)
        {
          int matchCount = 0;
          foreach (ResultChar rchar in TextValue)
          {
            matchCount += (rchar.IsSuspicious ? 0 : 1);
            rchar.Save(ctag.Add("char"));
          }
          // Length is above zero here. Example: 8 of 10 non-suspicious chars give 80; integer
          // division makes 2 of 3 give 66.
          int quality = matchCount * 100 / TextValue.Length;
          tag.Set("quality", quality);
        }
      }
      if (blocks.Count > 0)
      {
        SimpleXmlTag ctag = tag.Add("blocks");
        // Recurses through the virtual Save, each child into its own block element.
        foreach (ResultBlock block in blocks)
          block.Save(ctag.Add("block"));
      }
      if (warnings.Count > 0)
      {
        SimpleXmlTag ctag = tag.Add("warnings");
        foreach (string warning in warnings)
          ctag.Add("warning", warning);
      }
      if (errors.Count > 0)
      {
        SimpleXmlTag ctag = tag.Add("errors");
        foreach (string error in errors)
          ctag.Add("error", error);
      }
      // The rectangle saves itself into this block's own tag last.
      rect.Save(tag);
    }

    #region Shortcuts
    public override string ToString()
    {
      // Text takes precedence over children, and children over found or not-found state.
      if (!ParamString<ResultChar>.IsNullOrEmpty(TextValue)) return "[" + StringValue + "]";
      if (blocks.Count > 0) return "Blocks = " + blocks.Count;
      if (IsFound)
        return "(empty)";
      else
        return "[Not Found]";
    }
    #endregion

    #region Diagnostics
    public List<string> Errors
    {
      get { return errors; }
      set { errors = value; }
    }
    public List<string> Warnings
    {
      get { return warnings; }
      set { warnings = value; }
    }
    #endregion

    #region Values
    public int IntValue
    {
      get { return intValue; }
      set { intValue = value; }
    }
    public double DoubleValue
    {
      get { return doubleValue; }
      set { doubleValue = value; }
    }
    public bool BoolValue
    {
      get { return boolValue; }
      set { boolValue = value; }
    }
    public DateTime DateValue
    {
      get { return dateValue; }
      set { dateValue = value; }
    }
    public ParamString<ResultChar> TextValue
    {
      get { return textValue; }
      set { textValue = value; }
    }
    public string StringValue
    {
      get { return textValue == null ? null : TextValue.ToString(); }
      // Relies on ParamString's conversion from string.
      set { textValue = (ParamString<ResultChar>)value; }
    }
    public void SetBlockString(TemplateField field, ParamString<ResultChar> paramString)
    {
      // Resolves field.Path relative to this block through the indexer, so an unresolvable path
      // throws ArgumentOutOfRangeException rather than creating a block.
      this[field.Path].TextValue = paramString;
    }
    public ParamString<ResultChar> GetBlockString(TemplateField field)
    {
      return this[field.Path].TextValue;
    }
    #endregion
  }
}
