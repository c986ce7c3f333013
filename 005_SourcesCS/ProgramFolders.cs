/*
 * Builds absolute paths under three roots: the directory holding the executing assembly, and
 * TORLATIX subfolders of the machine-wide and the per-user application data folders. ProgrammFile,
 * CommonFile and UserFile join any number of segments onto a root and normalize the result with
 * GetFullPath, while OffsetName turns an absolute path back into one relative to a given folder.
 */
using System;

namespace TORLATIX.Tools
{
	public class ProgramFolders
	{
		const string producer = "TORLATIX";
		static public string ProgrammFolder { get {
			// CodeBase is a URI, so LocalPath converts it to a file-system path before its
			// directory is taken.
			var uri = new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
			return System.IO.Path.GetDirectoryName(uri.LocalPath);
			} }
		static public string CommonFolder { get { return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), producer); } }
		static public string UserFolder { get { return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), producer); } }

		static public string ProgrammFile(params string[] pathway)
		{
			string path =ProgrammFolder;
			foreach (string p in pathway)
				path = System.IO.Path.Combine(path, p);

			return System.IO.Path.GetFullPath(path);
		}

		static public string CommonFile(params string[] pathway)
		{
			string path = CommonFolder;
			foreach (string p in pathway)
				path = System.IO.Path.Combine(path, p);

			return System.IO.Path.GetFullPath(path);
		}
		static public string UserFile(params string[] pathway)
		{
			string path =UserFolder;
			foreach (string p in pathway)
				path = System.IO.Path.Combine(path, p);

			return System.IO.Path.GetFullPath(path);
		}

		/// <summary>
		/// Trailing separators are stripped and exactly one is added back, so both "C:\a\" and
		/// "C:\a" give "b\c.txt" for the child "C:\a\b\c.txt".
		/// </summary>
		static public string OffsetName(string path, string child)
		{
			while (path.EndsWith(new string(System.IO.Path.DirectorySeparatorChar, 1)))
				path = path.Remove(path.Length - 1);

			path+=System.IO.Path.DirectorySeparatorChar;

			if (!child.StartsWith(path))
				throw new ArgumentException("child must be in path");
			
			return child.Substring(path.Length);
		}

		static public string OffsetNameWithoutExtension(string path, string child)
		{
			return OffsetName(path, System.IO.Path.Combine(System.IO.Path.GetDirectoryName(child), System.IO.Path.GetFileNameWithoutExtension(child)));
		}
	}
}
