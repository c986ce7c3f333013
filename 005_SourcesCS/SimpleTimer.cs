/*
 * Records named lap times: each Check stores the milliseconds since the previous Check, or since
 * construction, then restarts the clock; ToString lists the name and every lap.
 */
using System;
using System.Collections.Generic;

namespace TORLATIX.Tools {
	public class SimpleTimer {
		DateTime start;
		string name;
		List<KeyValuePair<string, int>> values = new List<KeyValuePair<string, int>>();

		public SimpleTimer(string name) {
			this.name = name;
			start = DateTime.Now;
		}

		public SimpleTimer() {
			this.name = "Timer";
			start = DateTime.Now;
		}

		public int Check() {
			return Check("State");
		}

		public int Check(string measure) {
			// TotalMilliseconds is truncated, so a 1.9 ms lap is recorded as 1.
			int t = (int)(DateTime.Now - start).TotalMilliseconds;
			values.Add(new KeyValuePair<string, int>(measure, t));
			start = DateTime.Now;
			return t;
		}

		public override string ToString() {
			string s=name+"\r\n";
			foreach (KeyValuePair<string, int> kv in values) s += String.Format("{0}: {1}ms\r\n", kv.Key, kv.Value);
			return s;
		}
	}
}
