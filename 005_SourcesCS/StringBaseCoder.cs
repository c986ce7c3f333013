/*
 * Converts numbers to and from positional strings whose digits are the characters of codebase,
 * with its length as the base; with the default 36 symbols, 71 codes to "1z" and decodes back to
 * 71.
 */
using System;

namespace TORLATIX.Tools
{
	public class StringBaseCoder
	{
		string codebase= "0123456789abcdefghijklmnopqrstuvwxyz";
		public StringBaseCoder() { }
		public StringBaseCoder(string codebase) { this.codebase = codebase; }

		public string Code(long value)
		{
			string res = "";
			// Zero or negative values produce an empty string.
			while (value > 0)
			{
				long p = value % codebase.Length;
				value = value / codebase.Length;
				res = codebase[(int)p] + res;
			}

			return res;
		}

		public long Decode(string code)
		{
			long bs = 1;
			int i;
			long res=0;
			for (i = 0; i < code.Length; i++)
			{
				int p = codebase.IndexOf(code[code.Length - i - 1]);
				if (p < 0) throw new ArgumentException("incorrect symbol", "code");
				res += p*bs;
				bs *= codebase.Length;
			}
			return res;
		}
	}
}
