/*
 * Version number of four integer parts, parsed from dotted text, compared part by part, and
 * printed with two or four parts. Comparisons against an int look only at Major, so 3 == new
 * VersionInfo(3, 7) is true. Two nulls are equal under ==, while the ordering operators throw
 * ArgumentException for null operands.
 */
using System;

namespace TORLATIX.Tools {
	[Serializable]
	public class VersionInfo : IComparable<VersionInfo>, IComparable<int> {
		/// <summary>
		/// Major, Minor, SlaveMajor and SlaveMinor; parts not supplied stay 0.
		/// </summary>
		int[] parts=new int[4];

		public VersionInfo() { }

		public VersionInfo(string versionString) {
			if (String.IsNullOrEmpty(versionString)) return;
			System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"^(?'p1'[0-9]{1,6})($|\.(?'p2'[0-9]{1,6}))($|\.(?'p3'[0-9]{1,6}))($|\.(?'p4'[0-9]{1,6}))$", System.Text.RegularExpressions.RegexOptions.Singleline);
			System.Text.RegularExpressions.Match m = r.Match(versionString.Trim());
			if(!m.Success) throw new ArgumentException();
			if (m.Groups["p1"].Success) parts[0] = Int32.Parse(m.Groups["p1"].Value);
			if (m.Groups["p2"].Success) parts[1] = Int32.Parse(m.Groups["p2"].Value);
			if (m.Groups["p3"].Success) parts[2] = Int32.Parse(m.Groups["p3"].Value);
			if (m.Groups["p4"].Success) parts[3] = Int32.Parse(m.Groups["p4"].Value);
		}


		public VersionInfo(int major, int minor) { parts[0] = major; parts[1] = minor; }
		public VersionInfo(int major, int minor, int slavemajor) { parts[0] = major; parts[1] = minor; parts[2]=slavemajor; }
		public VersionInfo(int major, int minor, int slavemajor, int slaveminor) { parts[0] = major; parts[1] = minor; parts[2] = slavemajor; parts[3] = slaveminor; }

		public static bool operator ==(VersionInfo x, VersionInfo y)
		{
			// Exactly one null gives false, so the next line is reached with both null or both
			// set.
			if ((object)x == null ^ (object)y == null) return false;
			if ((object)x == null || (object)y == null) return true;
			if (x.parts[0] != y.parts[0]) return false;
			if (x.parts[1] != y.parts[1]) return false;
			if (x.parts[2] != y.parts[2]) return false;
			if (x.parts[3] != y.parts[3]) return false;
			return true;
		}

		public static bool operator ==(VersionInfo x, int y) { if ((object)x == null) return false;  return x.parts[0]==y; }

		public static bool operator !=(VersionInfo x, VersionInfo y) { return !(x == y); }
		public static bool operator !=(VersionInfo x, int y) { return !(x == y); }
		public static bool operator ==(int x, VersionInfo y) { return y == x; }
		public static bool operator !=(int x, VersionInfo y) { return !(y == x); }

		public static bool operator >(VersionInfo x, VersionInfo y)
		{
			if (x == null || y == null) throw new ArgumentException();
			return x.CompareTo(y) > 0;
		}

		/// <summary>
		/// Defined through &gt;, so null operands throw here too.
		/// </summary>
		public static bool operator <=(VersionInfo x, VersionInfo y)
		{
			return !(x > y);
		}

		public static bool operator <(VersionInfo x, VersionInfo y)
		{
			if (x == null || y == null) throw new ArgumentException();
			return x.CompareTo(y) < 0;
		}

		public static bool operator >=(VersionInfo x, VersionInfo y)
		{
			return !(x < y);
		}

		public static bool operator >(VersionInfo x, int y) { if(x==null) throw new ArgumentException(); return x.CompareTo(y)>0; }
		public static bool operator <(VersionInfo x, int y) { if (x == null) throw new ArgumentException(); return x.CompareTo(y) < 0; }
		/// <summary>
		/// Operand order is reversed, so the sign test flips: 2 &gt; v holds when v.CompareTo(2)
		/// &lt; 0.
		/// </summary>
		public static bool operator >(int x, VersionInfo y) { if (y == null) throw new ArgumentException(); return y.CompareTo(x) < 0; }
		public static bool operator <(int x, VersionInfo y) { if (y == null) throw new ArgumentException(); return y.CompareTo(x) > 0; }

		public override bool Equals(object obj) {
			// A boxed int is compared with Major only, matching the int == overload.
			if (obj is VersionInfo) return this == (obj as VersionInfo); else if (obj != null && obj.GetType() == typeof(int)) return this == (int)obj; else return false;
		}

		/// <summary>
		/// Lexicographic over the four parts with numeric comparison, so 2.10 is greater than 2.9.
		/// </summary>
		public int CompareTo(VersionInfo other)
		{
			int res = 0;
			for (int i = 0; i < 4; i++)
			{
				res = parts[i].CompareTo(other.parts[i]);
				if (res != 0) return res;
			}
			return 0;
		}

		public int CompareTo(int other)
		{
			return parts[0].CompareTo(other);
		}

		public override int GetHashCode() {
			return parts[0].GetHashCode() ^ parts[1].GetHashCode() ^ parts[2].GetHashCode() ^ parts[3].GetHashCode();
		}

		public override string ToString() {
			string result = parts[0].ToString() + "." + parts[1].ToString();
			if(parts[2]!=0 || parts[3]!=0) result += "." + parts[2].ToString() + "." + parts[3].ToString();
			return result;
		}

		public int Major { get { return parts[0]; } set { parts[0] = value; } }
		public int Minor { get { return parts[1]; } set { parts[1] = value; } }
		public int SlaveMajor { get { return parts[2]; } set { parts[2] = value; } }
		public int SlaveMinor { get { return parts[3]; } set { parts[3] = value; } }
	}
}
