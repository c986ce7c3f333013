/*
 * Abstract source of named values: subclasses supply raw strings through Get(name, def) and the
 * other abstract members, and the typed Get overloads parse those strings, falling back to the
 * default when a value is missing or cannot be parsed.
 */
using System;
using System.Collections.Generic;

namespace TORLATIX.Tools.Xml
{
	public abstract class SimpleParams
	{
		public int Get(string name, int def) { int r; if (Int32.TryParse(Get(name, null), out r)) return r; return def; }
		public object Get(string name, Type type, object def) {
			try {
				string val = Get(name, null); if (val == null) return def;
				// Non-enum types convert with the invariant culture, enum names match
				// case-insensitively, and any exception ends in def.
				if (!type.IsEnum) return Convert.ChangeType(val, type, System.Globalization.CultureInfo.InvariantCulture);
				return Enum.Parse(type, val, true);
			} catch {
			}
			return def;
		}
		public T Get<T>(string name, T def) { return (T)Get(name, typeof(T), def); }
		public bool Get(string name, bool def) { bool r; if (Boolean.TryParse(Get(name, null), out r)) return r; return def; }
		public Guid Get(string name, Guid def) { if (!Has(name)) return def; try { return new Guid(Get(name, null)); } catch { } return def; }
		public abstract string Get(string name, string def);
		public abstract bool Has(string name);
		public abstract string GetBlock(string name);
		public abstract string GetHuge(string name);
		public abstract byte[] GetData(string name);
	}

	public class SimpleXmlTagsList : List<SimpleXmlTag>
	{
	}
}
