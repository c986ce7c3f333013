/*
 * A static registry mapping type names to rule classes and image preprocessor classes, with
 * display-name tables for their editor sections. The register methods check by reflection that a
 * class has the constructors the create methods will invoke, so a mis-shaped class fails at
 * registration rather than at creation. Each create method has two overloads. One builds a fresh
 * instance from a type name. The other rebuilds one from a SimpleXmlTag whose type attribute
 * selects the class. The static constructor registers the built-in rule kinds before any member is
 * used.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using TORLATIX.Tools.Xml;
using TORLATIX.Objects.Rules;

namespace TORLATIX.Objects
{
  public class PluginManager
  {
    /// <summary>
    /// Registering a name twice throws from Dictionary.Add.
    /// </summary>
    public static void RegisterRule<T>(string name)
    {
      Type t = typeof(T);
      // The two required constructors are exactly the ones the CreateRule overloads call: tag plus
      // parent when loading, parent plus type name when creating fresh.
      if (t.GetConstructor(new Type[] { typeof(SimpleXmlTag), typeof(TemplateField) }) == null)
        throw new ArgumentException("registered type must have constructor (SimpleXmlTag, TemplateField)", "type");
      if (t.GetConstructor(new Type[] { typeof(TemplateField), typeof(string) }) == null)
        throw new ArgumentException("registered type must have constructor (TemplateField, string)", "type");
      if (!t.IsSubclassOf(typeof(RuleBase)))
        throw new ArgumentException("registered type must be derived from Rule", "type");
      rules.Add(name, t);
    }

    public static void RegisterRuleSection<T>(string name, string display)
    {
      // Nothing is checked about T here; the pair is only stored for RuleSection and RuleSections
      // to return.
      rulesSections.Add(name, new TypeName(typeof(T), display));
    }

    public static Type RuleSection(string name)
    {
      // An unknown section name throws KeyNotFoundException.
      return rulesSections[name].type;
    }

    public static Dictionary<string, string> RuleSections()
    {
      Dictionary<string, string> list = new Dictionary<string, string>();
      foreach (KeyValuePair<string, TypeName> entry in rulesSections)
        list.Add(entry.Key, entry.Value.name);
      return list;
    }

    public static Dictionary<string, string> ImageSections()
    {
      Dictionary<string, string> list = new Dictionary<string, string>();
      foreach (KeyValuePair<string, TypeName> entry in imageSections)
        list.Add(entry.Key, entry.Value.name);
      return list;
    }

    public static RuleBase CreateRule(string type, TemplateField parent)
    {
      // The rule receives its own registered name as the string argument; an unregistered type
      // throws KeyNotFoundException.
      return Activator.CreateInstance(rules[type], new object[] { parent, type }) as RuleBase;
    }

    public static RuleBase CreateRule(SimpleXmlTag tag, TemplateField parent)
    {
      // Builds a pipe-delimited list of valid names, e.g. |char-change|list-change|foreign| for
      // the built-ins, in the dictionary's enumeration order.
      string types = "|";
      foreach (string s in rules.Keys)
        types += s + "|";
      tag.AssertAttr("type", types);
      string type = tag.Get("type", (string)null);
      // An unknown name marks the tag and returns null instead of throwing, unlike
      // CreateImageproc. A missing attribute gives null here, and ContainsKey(null) throws
      // ArgumentNullException.
      if (!rules.ContainsKey(type))
      {
        tag.SetIncorrect("type", types);
        return null;
      }
      return Activator.CreateInstance(rules[type], new object[] { tag, parent }) as RuleBase;
    }

    /// <summary>
    /// Pairs a section's type with the display text the sections lists return.
    /// </summary>
    private struct TypeName
    {
      public Type type;
      public string name;

      public TypeName(Type type, string name)
      {
        this.type = type;
        this.name = name;
      }
    }

    /// <summary>
    /// Runs before any static member is used, so these three names always exist, and registering
    /// any of them again throws.
    /// </summary>
    static PluginManager()
    {
      RegisterRule<CharChangeRule>("char-change");
      RegisterRule<ListChangeRule>("list-change");
      RegisterRule<ForeignRule>("foreign");
    }

    public static void RegisterImageProcessor<T>(string name)
    {
      Type t = typeof(T);
      // As with rules, these constructors match the two CreateImageproc overloads: tag when
      // loading, type name when creating fresh.
      if (t.GetConstructor(new Type[] { typeof(SimpleXmlTag) }) == null)
        throw new ArgumentException("registered type must have constructor (SimpleXmlTag)", "type");
      if (t.GetConstructor(new Type[] { typeof(string) }) == null)
        throw new ArgumentException("registered type must have constructor (string)", "type");
      if (!t.IsSubclassOf(typeof(ImagePreprocessor)))
        throw new ArgumentException("registered type must be derived from ImagePreprocessor", "type");
      imageProcessors.Add(name, t);
    }

    public static void RegisterImageSection<T>(string name, string display)
    {
      imageSections.Add(name, new TypeName(typeof(T), display));
    }

    public static Type ImageSection(string name)
    {
      return imageSections[name].type;
    }

    public static ImagePreprocessor CreateImageproc(string type)
    {
      // The fresh filter is constructed with its registered name, which the base class stores as
      // its Type.
      return Activator.CreateInstance(imageProcessors[type], new object[] { type }) as ImagePreprocessor;
    }

    public static ImagePreprocessor CreateImageproc(SimpleXmlTag tag)
    {
      string types = "|";
      foreach (string s in imageProcessors.Keys)
        types += s + "|";
      tag.AssertAttr("type", types);
      string type = tag.Get("type", (string)null);
      if (!imageProcessors.ContainsKey(type))
        throw new Exception("Plugin " + type + " not found");
      return Activator.CreateInstance(imageProcessors[type], new object[] { tag }) as ImagePreprocessor;
    }
    
    #region Members
    /// <summary>
    /// The field initialisers run before the static constructor body, so the dictionaries exist
    /// when it registers rules.
    /// </summary>
    static Dictionary<string, Type> rules = new Dictionary<string, Type>();
    static Dictionary<string, Type> imageProcessors = new Dictionary<string, Type>();
    static Dictionary<string, TypeName> rulesSections = new Dictionary<string, TypeName>();
    static Dictionary<string, TypeName> imageSections = new Dictionary<string, TypeName>();
    #endregion
  }
}
