/*
 * Recognized character for ParamString: the char, a suspicious flag and its bounding Rect, with
 * XML load and save; Clone keeps the flag and rect and replaces only the char.
 */
using System;
using TORLATIX.Tools.Xml;

namespace TORLATIX.Tools {
	[Serializable]
	public struct ResultChar:IParamChar
	{
		char value;
		bool isSuspicious;
		Rect charRect;

		public ResultChar(char value, bool isSuspicious, Rect charRect)
		{
			this.value = value;
			this.isSuspicious = isSuspicious;
			this.charRect = charRect;
			replaceLineEnding();
		}

		/// <summary>
		/// The char comes from the "char" value or else the tag text; empty gives a space, one
		/// character is used as is, and longer text is parsed as hex, so "0x0041", the form Save
		/// writes, gives 'A'.
		/// </summary>
		public ResultChar(SimpleXmlTag tag)
		{
			string ch = tag.Get("char", null);
			if (string.IsNullOrEmpty(ch)) ch = tag.Get();
			if (string.IsNullOrEmpty(ch))
			{
				this.value = ' ';
			}
			else
			{
				if (ch.Length <= 1)
				{
					this.value = ch[0];
				}
				else
				{
					this.value = (char)Convert.ToInt32(ch, 16);
				}
			}

			isSuspicious = !tag.Get("trusted", true);
			if (tag.Contains("rect")) charRect = new Rect(tag["rect"]);
			else charRect = new Rect(tag);
		}

		public void Save(SimpleXmlTag tag)
		{
			tag.Set("0x" + ((int)value).ToString("X4"));
			if (isSuspicious) tag.Set("trusted", false);
			charRect.Save(tag);
		}

		public char Value { get { return this.value; } set { this.value = value; replaceLineEnding(); } }

		public char Char { get { return value; } set { this.value=value; replaceLineEnding(); } }

		public IParamChar Clone(char newChar)
		{
			return new ResultChar(newChar, isSuspicious, charRect);
		}

		public bool IsSuspicious { get { return this.isSuspicious; } set { this.isSuspicious = value; } }

		public Rect CharRect { get { return this.charRect; } set { this.charRect = value; } }

		public override string ToString() { return value.ToString(); }

		/// <summary>
		/// Applied by the first constructor and both char setters, but not by the XML constructor.
		/// </summary>
		void replaceLineEnding() { if (value == '\u2028') value = '\n'; }
	}
}
