/*
 * Works like a string whose characters are IParamChar elements, so each character can carry extra
 * data next to its char value. No public member changes an instance: concatenation, Remove,
 * Insert, the trims, Substring, Replace and ToLower each build a new one by copying elements
 * through the private Append overloads. Plain chars are wrapped by creating a fresh T and setting
 * its Char. The Advance flag turns true once T elements or another ParamString's contents are
 * appended; instances built only from chars keep it false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace TORLATIX.Tools {
	[Serializable, DebuggerDisplay("{ToString()}")]
	public class ParamString<T> : IEnumerable<T> where T : IParamChar, new()
	{
		bool advance = false;
		public bool Advance { get { return advance; } }

		List<T> source = new List<T>();
		public ParamString() 
		{
		}
		public ParamString(string str)
		{
			Append(str);
		}

		public ParamString(IEnumerable<char> src)
		{
			Append(src);
		}

		public ParamString(IEnumerable<T> src)
		{
			Append(src);
		}

		public ParamString(ParamString<T> src, int start, int count)
		{
			Append(src, start, count);
		}

		/// <summary>
		/// Each char becomes a new T with only Char set; these appends leave Advance untouched.
		/// </summary>
		void Append(IEnumerable<char> src)
		{
			if (src == null) return;
			foreach (char c in src)
			{
				Append(c);
			}
		}

		void Append(char c)
		{
			T pc = new T();
			pc.Char = c;
			source.Add(pc);
		}

		void Append(IEnumerable<T> src)
		{
			if (src == null) return;
			foreach (T c in src)
			{
				Append(c);
			}
		}

		void Append(ParamString<T> src, int start)
		{
			Append(src, start, -1);
		}


		/// <summary>
		/// A count of -1 means everything from start to the end of src; e.g. src Length 5 and start
		/// 2 copies indices 2, 3 and 4.
		/// </summary>
		void Append(ParamString<T> src, int start, int count)
		{
			advance = true;
			if (src == null) return;
			if (count == -1) count = src.Length - start;
			for (int i = 0; i < count; i++)
			{
				Append(src[i + start]);
			}
		}

		/// <summary>
		/// Adds a copy obtained through Clone instead of the caller's element.
		/// </summary>
		void Append(T pc)
		{
			advance = true;
			source.Add((T)pc.Clone(pc.Char));
		}

		public override string ToString()
		{
			string s="";
			foreach (T c in this)
			{
				s += c.ToString();
			}
			return s;
		}

		public static implicit operator ParamString<T>(string value) { return (value == null) ? null : new ParamString<T>(value); }
		public static explicit operator string(ParamString<T> value) { return (value == null) ? null : value.ToString(); }

		public static ParamString<T> operator +(ParamString<T> x, ParamString<T> y)
		{
			// The copy constructor sets Advance to true, so the flag is overwritten below with the
			// OR of both operands' flags.
			ParamString<T> r = new ParamString<T>(x);
			r.Append(y, 0);
			r.advance = x.advance | y.advance;
			return r;
		}

		public static ParamString<T> operator +(ParamString<T> x, T y)
		{
			ParamString<T> r = new ParamString<T>(x);
			r.Append(y);
			return r;
		}

		public static ParamString<T> operator +(ParamString<T> x, char y)
		{
			ParamString<T> r = new ParamString<T>(x);
			r.Append(y);
			return r;
		}

		public static ParamString<T> operator +(ParamString<T> x, string y)
		{
			ParamString<T> r = new ParamString<T>(x);
			r.Append(y);
			return r;
		}

		public T this[int index]
		{
			get
			{
				return source[index];
			}
		}

		public static bool IsNullOrEmpty(ParamString<T> value) { return value == null || value.Length == 0; }

		public int Length { get { return source.Count; } }

		/// <summary>
		/// Each element is cloned with its lowercased char and keeps its other data; the result's
		/// Advance is true because Append(T) is used.
		/// </summary>
		public ParamString<T> ToLower()
		{
			ParamString<T> s = new ParamString<T>();
			foreach (T c in this)
			{
				s.Append((T)c.Clone(char.ToLower(c.Char)));
			}
			return s;
		}


		/// <summary>
		/// Tries each start position up to Length - value.Length and checks the first char before
		/// comparing the whole value; e.g. "abcab".IndexOf("ab", 1) rejects indices 1 and 2 and
		/// returns 3.
		/// </summary>
		public int IndexOf(string value, int startIndex)
		{
			for (int i = startIndex; i <= Length - value.Length; i++)
			{
				if (this[i].Char == value[0])
				{
					bool match = true;
					for (int j = 0; j < value.Length; j++)
						if (this[i + j].Char != value[j]) match = false;
					if (match) return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Copies the range before start, then everything from start + count; e.g. with Length 5,
		/// Remove(1, 2) keeps indices 0, 3 and 4.
		/// </summary>
		public ParamString<T> Remove(int start, int count)
		{
			if (start < 0 || start + count > Length) throw new ArgumentOutOfRangeException("start");
			ParamString<T> r = new ParamString<T>(this, 0, start);
			r.Append(this, start + count);
			return r;
		}

		/// <summary>
		/// start may equal Length, which appends value at the end; a null value yields a plain
		/// copy.
		/// </summary>
		public ParamString<T> Insert(int start, ParamString<T> value)
		{
			if (start < 0 || start > Length) throw new ArgumentOutOfRangeException("start");
			if (value == null) return new ParamString<T>(this, 0, -1);
			ParamString<T> r = new ParamString<T>(this, 0, start);
			r.Append(value, 0);
			r.Append(this, start);
			r.advance |= value.advance;
			return r;
		}

		/// <summary>
		/// Returns everything from the first char not in search onward; if every char is in search,
		/// the result is empty.
		/// </summary>
		public ParamString<T> TrimStart(char[] search)
		{
			if (search == null) return new ParamString<T>(this, 0, -1);
			for (int i = 0; i < Length; i++)
			{
				if (Array.IndexOf<char>(search, this[i].Char) < 0) return new ParamString<T>(this, i, -1);
			}
			return new ParamString<T>();
		}

		/// <summary>
		/// Mirror of TrimStart: keeps everything up to the last char not in search.
		/// </summary>
		public ParamString<T> TrimEnd(params char[] search)
		{
			if (search == null) return new ParamString<T>(this, 0, -1);
			for (int i = Length - 1; i >= 0; i--)
			{
				if (Array.IndexOf<char>(search, this[i].Char) < 0) return new ParamString<T>(this, 0, i + 1);
			}
			return new ParamString<T>();
		}


		public ParamString<T> Substring(int start, int length)
		{
			if (start < 0 || start + length > Length) throw new ArgumentOutOfRangeException("start");
			return new ParamString<T>(this, start, length);
		}

		/// <summary>
		/// Replaces all occurrences of a specified string with a new ParamString.
		/// </summary>
		public ParamString<T> Replace(string oldValue, ParamString<T> newValue)
		{
			if (string.IsNullOrEmpty(oldValue)) return new ParamString<T>(this, 0, -1);
			ParamString<T> res = new ParamString<T>();
			if (newValue != null) res.advance = newValue.advance;
			int i;
			// Matches left to right without overlap, because i jumps past each match; e.g.
			// "aaa".Replace("aa", X) gives X followed by "a".
			for (i = 0; i <= Length - oldValue.Length; i++)
			{
				bool match = true;
				for (int j = 0; j < oldValue.Length; j++)
					if (this[i + j].Char != oldValue[j])
					{
						match = false;
						break;
					}
				if (match)
				{
					res.Append(newValue,0,-1);
					i += oldValue.Length - 1;
				}
				else res.Append(this[i]);
			}
			// Copies the trailing chars that are too close to the end to start a match; with "aaa"
			// and "aa" the loop above stops at i = 2 and this copies the final 'a'.
			for (; i < Length; i++)
				res.Append(this[i]);
			return res;
		}


		public IEnumerator<T> GetEnumerator()
		{
			return source.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return source.GetEnumerator();
		}
	}
}
