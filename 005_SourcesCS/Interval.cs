/*
 * Value type for a span stored as start and length; End is derived as Start + Length, setting End
 * changes only Length, and Tag holds any object.
 */
namespace TORLATIX.Tools {
	public struct Interval 
	{
		int start;
		int length;
		object tag;

		public Interval(int start, int length)
		{
			this.start = start;
			this.length = length;
			this.tag = null;
		}
		public int Start { get { return start; } set { start = value; } }
		public int Length { get { return length; } set { length = value; } }
		public int End { get { return Start + Length; } set { Length = value - Start; } }
		public object Tag { get { return this.tag; } set { this.tag = value; } }
	}
}
