/*
 * Copies between streams through one reused buffer of the given size: one overload runs until Read
 * returns 0 and returns the byte count, the other copies at most length bytes and stops early if
 * src ends first.
 */
using System;
using System.IO;

namespace TORLATIX.Tools {
	public class StreamWorks {
		public const int Portion = 65536;
		public static int CopyStreams(Stream dst, Stream src, int portionSize)
		{
			byte[] buf = new byte[portionSize];

			int n = src.Read(buf, 0, portionSize);
			int copied = 0;
			while (n > 0)
			{
				copied += n;
				dst.Write(buf, 0, n);
				n = src.Read(buf, 0, portionSize);
			}
			return copied;
		}

		public static void CopyStreams(Stream dst, Stream src, int portionSize, long length)
		{
			byte[] buf = new byte[portionSize];

			while (length > 0)
			{
				int n = src.Read(buf, 0, (int)Math.Min(portionSize, length));
				if (n <= 0) break;
				dst.Write(buf, 0, n);
				length -= n;
			}
		}

	}
}
