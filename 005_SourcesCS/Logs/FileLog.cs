/*
 * Writes timestamped log lines to a per-source file in a fixed folder under the user's local
 * application data, and saves copies of files, streams and text beside it. A named mutex built
 * from the event source serializes writes, rotation and saves, and each waits at most one second
 * for it. The constructor retries opening the file for up to 100 ms and rotates it once if it is
 * larger than rotateSize.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace TORLATIX.Tools.Logs
{
    public class FileLog:LogSource
    {
        private string dir;
        private StreamWriter file;
        /// <summary>
        /// Named system mutex, so any process that creates a FileLog with the same eventSource
        /// shares this lock.
        /// </summary>
        private Mutex writeLock;
        private string eventSource;

        public FileLog(string eventSource, bool reset, int rotateSize)
        {
            // Start of the 100 ms window in which a failed open is retried, for example while the
            // file is briefly held elsewhere.
            var start = DateTime.Now;

            writeLock = new Mutex(false, "TORLATIX." + eventSource + ".locker");

            this.eventSource = eventSource;

            do
            {
                try
                {
                    dir = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                        @"TORLATIX\PassportReader SDK");
                    var path = Path.Combine(dir, eventSource + ".log");

                    Directory.CreateDirectory(dir);
                    // With reset the old log is truncated; otherwise it is kept and appended to.
                    // FileShare.ReadWrite lets other instances keep the same file open.
                    var stream = File.Open(path, reset ? FileMode.Create : FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                    stream.Seek(0, SeekOrigin.End);
                    file = new StreamWriter(stream);

                    // If the lock is not acquired within a second, rotation is skipped and the
                    // oversized file is kept as it is.
                    if (file.BaseStream.Length > rotateSize && writeLock.WaitOne(1000, true))
                    {
                        try
                        {
                            RotateFile();
                        }
                        finally
                        {
                            writeLock.ReleaseMutex();
                        }
                    }
                }
                catch (Exception)
                {
                    // The half-opened writer is closed and dropped so the next attempt starts
                    // clean; after 100 ms the exception goes to the caller.
                    if (file != null)
                        file.Close();
                    file = null;
                    if ((DateTime.Now - start).TotalMilliseconds >= 100)
                        throw;
                }

                // If the last failure comes just before the window ends, the loop exits with file
                // still null, and WriteEntry then ignores every entry.
                if (file != null) break;
            }
            while ((DateTime.Now - start).TotalMilliseconds < 100);
        }

        /// <summary>
        /// Copies the whole log into "&lt;eventSource&gt;1.log" in the Logs user folder, replacing
        /// any older copy, then empties the log; the caller must hold writeLock.
        /// </summary>
        private void RotateFile()
        {
            Directory.CreateDirectory(ProgramFolders.UserFile("Logs"));
            using (Stream secondFile = File.Open(ProgramFolders.UserFile("Logs", this.eventSource + "1.log"), FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                // Flush first so buffered text is included in the copy, then rewind to copy from
                // the first byte.
                file.Flush();
                file.BaseStream.Seek(0, SeekOrigin.Begin);
                StreamWorks.CopyStreams(secondFile, file.BaseStream, 4096);
            }

            file.BaseStream.SetLength(0);
        }

        protected override void WriteEntry(string message, EventLogEntryType eventType)
        {
            if (file == null) return;

            // On timeout this entry is dropped instead of blocking the caller.
            if (!writeLock.WaitOne(1000, true))
                return;
            try
            {
                // Two-digit year/month/day, the time with milliseconds in parentheses, then the
                // event type in brackets and the message.
                var line = DateTime.Now.ToString("yy/MM/dd HH:mm:ss(fff):[") + eventType + "]: " + message;
                // Another writer may have appended since this one last wrote, so each line goes to
                // the current end; Flush makes it visible at once.
                file.BaseStream.Seek(0, SeekOrigin.End);
                file.WriteLine(line);
                file.Flush();
            }
            finally
            {
                writeLock.ReleaseMutex();
            }
        }

        public override string SaveFileCopy(string sourceFilePath)
        {
            // The save methods return this status text instead of a file name when the lock times
            // out.
            if (!writeLock.WaitOne(1000, true))
                return "WRITE LOG TIMEOUT";
            try
            {
                // Uses '_' where a time would use ':' so the text is valid in a file name;
                // "scan.jpg" becomes "<timestamp>.scan.jpg".
                var datestamp = DateTime.Now.ToString("yyyy'-'MM'-'dd'T'HH'_'mm'_'ss'_'fff");
                var origFileName = Path.GetFileNameWithoutExtension(sourceFilePath);
                var ext = Path.GetExtension(sourceFilePath);
                var name = String.Format("{0}.{1}{2}", datestamp, origFileName, ext);
                // File.Copy does not overwrite, so copying the same file twice within one
                // millisecond throws; finally still releases the lock.
                File.Copy(sourceFilePath, Path.Combine(dir, name));
                return name;
            }
            finally
            {
                writeLock.ReleaseMutex();
            }
        }

        public override string SaveStreamCopy(Stream stream)
        {
            if (!writeLock.WaitOne(1000, true))
                return "WRITE LOG TIMEOUT";
            try
            {
                if (stream.CanSeek)
                {
                    var datestamp = DateTime.Now.ToString("yyyy'-'MM'-'dd'T'HH'_'mm'_'ss'_'fff");
                    var name = String.Format("{0}.stream", datestamp);

                    var pos = stream.Position;
                    try
                    {
                        using (var fs = File.Create(Path.Combine(dir, name)))
                        {
                            var buf = new byte[10000];
                            for (;;)
                            {
                                var r = stream.Read(buf, 0, buf.Length);
                                if (r == 0)
                                    break;
                                fs.Write(buf, 0, r);
                            }
                        }
                    }
                    finally
                    {
                        // The stream position is restored even if the copy fails, so the caller
                        // can read on from where it was.
                        stream.Position = pos;
                    }
                    return name;
                }
                return "SKIPPED, STREAM DOES NOT SUPPORT REPOSITIONING";
            }
            finally
            {
                writeLock.ReleaseMutex();
            }
        }

        public override string SaveText(string fileName, string text, System.Text.Encoding encoding)
        {
            if (!writeLock.WaitOne(1000, true))
                return "WRITE LOG TIMEOUT";
            try
            {
                // A null or empty name gets a timestamped ".txt" name; a given name overwrites any
                // file of that name in the log folder.
                if (fileName == null || fileName.Length==0)
                {
                    var datestamp = System.DateTime.Now.ToString("yyyy'-'MM'-'dd'T'HH'_'mm'_'ss'_'fff");
                    fileName = String.Format("{0}.txt", datestamp);
                }
                File.WriteAllText(Path.Combine(dir, fileName), text, encoding);
                return fileName;
            }
            finally
            {
                writeLock.ReleaseMutex();
            }
        }

    }
}
