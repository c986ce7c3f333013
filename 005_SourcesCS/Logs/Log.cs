/*
 * Routes log output through a static Log facade to LogSource objects. Start sets the default
 * source, AddSource registers extra sources under positive numbers, and each write uses the
 * numbered source or falls back to the default. Four flags, all off until set, gate messages and
 * traces, warnings, errors, and verbose text with saved files. LogSource keeps a ring of the last
 * twelve trace lines and appends it to each warning and error it writes. SysEventsLog sends
 * entries to the Windows event log and saves no files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace TORLATIX.Tools.Logs
{
    public static class Log
    {
        /// <summary>
        /// Every flag starts false, so the gated writers do nothing until the caller enables them,
        /// even after Start.
        /// </summary>
        private static bool writeMessages = false;
        private static bool writeWarnings = false;
        private static bool writeErrors = false;
        private static bool writeActionsAndImages = false;

        public static bool WriteMessages
        {
            get { return writeMessages; }
            set { writeMessages = value; }
        }

        public static bool WriteWarnings
        {
            get { return writeWarnings; }
            set { writeWarnings = value; }
        }

        public static bool WriteErrors
        {
            get { return writeErrors; }
            set { writeErrors = value; }
        }

        public static bool WriteActionsAndImages
        {
            get { return writeActionsAndImages; }
            set { writeActionsAndImages = value; }
        }

        private static LogSource defaultSource = null;

        private static Dictionary<int, LogSource> sources = new Dictionary<int, LogSource>();

        public static void Start(LogSource source)
        {
            defaultSource = source;
            // GetCallingAssembly names the assembly whose code called Start, and its name and code
            // base form the first log line.
            Assembly calling = Assembly.GetCallingAssembly();
            if (source != null)
                source.Write(calling.FullName + " LOG STARTED FROM " + calling.CodeBase, EventLogEntryType.Information);
        }

        public static bool IsStarted
        {
            get { return defaultSource != null; }
        }

        public static void AddSource(int index, LogSource source)
        {
            if (index <= 0)
            {
                // Index 0 is reserved for the default source; Dictionary.Add also throws when the
                // index is already registered.
                throw new ArgumentOutOfRangeException("Source index must be greater then 0");
            }
            sources.Add(index, source);
        }

        /// <summary>
        /// Not gated by any flag; when no log has been started, it throws an exception that carries
        /// the message text instead.
        /// </summary>
        public static void Write(string message, EventLogEntryType eventType)
        {
            if (defaultSource == null)
            {
                throw new Exception(String.Format("{0} [LOGGING IS SWITCHED OFF]", message));
            }
            WriteEntry(0, message, eventType);
        }

        private static void WriteEntry(int index, string message, EventLogEntryType eventType)
        {
            if (defaultSource == null)
            {
                throw new Exception("Setup Log Source First");
            }
            LogSource source = defaultSource;
            // Index 0, or a number with no registered source, writes to the default source.
            if ((index > 0) && sources.ContainsKey(index))
            {
                source = sources[index];
            }
            source.Write(message, eventType);
        }

        public static void WriteMessage(string message)
        {
            if (!WriteMessages) { return; }
            WriteEntry(0, message, EventLogEntryType.Information);
        }

        public static void WriteMessage(int index, string message)
        {
            if (!WriteMessages) { return; }
            WriteEntry(index, message, EventLogEntryType.Information);
        }

        public static void WriteWarning(string message)
        {
            if (!WriteWarnings) { return; }
            WriteEntry(0, message, EventLogEntryType.Warning);
        }

        public static void WriteWarning(int index, string message)
        {
            if (!WriteWarnings) { return; }
            WriteEntry(index, message, EventLogEntryType.Warning);
        }

        public static void WriteWarning(Exception e, string message)
        {
            if (!WriteWarnings) { return; }
            // The formatted exception is appended directly after the message, whereas the
            // WriteException overloads put a space between them.
            message = message + ErrorHelper.FormatMessage(e);
            WriteEntry(0, message, EventLogEntryType.Warning);
        }

        public static void WriteWarning(int index, Exception e, string message)
        {
            if (!WriteWarnings) { return; }
            message = message + ErrorHelper.FormatMessage(e);
            WriteEntry(index, message, EventLogEntryType.Warning);
        }

        public static void WriteException(Exception e)
        {
            if (!WriteErrors) { return; }
            string message = ErrorHelper.FormatMessage(e);
            WriteEntry(0, message, EventLogEntryType.Error);
        }

        public static void WriteException(int index, Exception e)
        {
            if (!WriteErrors) { return; }
            string message = ErrorHelper.FormatMessage(e);
            WriteEntry(index, message, EventLogEntryType.Error);
        }

        public static void WriteException(Exception e, string message)
        {
            if (!WriteErrors) { return; }
            message = message + " " + ErrorHelper.FormatMessage(e);
            WriteEntry(0, message, EventLogEntryType.Error);
        }

        public static void WriteException(int index, Exception e, string message)
        {
            if (!WriteErrors) { return; }
            message = message + " " + ErrorHelper.FormatMessage(e);
            WriteEntry(index, message, EventLogEntryType.Error);
        }

        public static void Trace(string message)
        {
            Trace(0, message);
        }

        public static void Trace(int index, string message)
        {
            // The flag is checked before the source, so with WriteMessages off a trace is dropped
            // silently even before Start.
            if (!WriteMessages) { return; }
            if (defaultSource == null)
            {
                throw new Exception("Setup Log Source First");
            }
            LogSource source = defaultSource;
            if ((index > 0) && sources.ContainsKey(index))
            {
                source = sources[index];
            }

            // Trace lines are not written out on their own; they only enter the source's ring and
            // appear with a later warning or error.
            source.WriteTrace(message);
        }

        public static void TraceVerbose(string message, params object[] args)
        {
            if (!WriteActionsAndImages) { return; }
            // The message is a composite format string, so literal braces in it must be doubled.
            WriteEntry(0, string.Format(message, args), EventLogEntryType.Information);
        }

        public static string SaveFile(string filePath)
        {
            // Each Save method returns an empty string when the flag is off, no log is started, or
            // the source fails; a failure is only recorded in the trace ring as a LOG ERROR line.
            if (!WriteActionsAndImages) { return ""; }
            if (defaultSource != null)
            {
                try
                {
                    return defaultSource.SaveFileCopy(filePath);
                }
                catch (Exception e)
                {
                    defaultSource.WriteTrace("LOG ERROR: " + e.Message);
                }
            }
            return "";
        }

        public static string SaveStream(Stream stream)
        {
            if (!WriteActionsAndImages) { return ""; }
            if (defaultSource != null)
            {
                try
                {
                    return defaultSource.SaveStreamCopy(stream);

                }
                catch (Exception e)
                {
                    defaultSource.WriteTrace("LOG ERROR: " + e.Message);
                }
            }
            return "";
        }

        public static string SaveText(string fileName, string text, Encoding encoding)
        {
            if (!WriteActionsAndImages) { return ""; }
            if (defaultSource != null)
            {
                try
                {
                    return defaultSource.SaveText(fileName, text, encoding);
                }
                catch (Exception e)
                {
                    defaultSource.WriteTrace("LOG ERROR: " + e.Message);
                }
            }
            return "";
        }
    }

    public abstract class LogSource
    {
        /// <summary>
        /// Twelve-slot ring of recent trace lines; traceHead is the slot the next line overwrites,
        /// which is also the oldest line once the ring has wrapped.
        /// </summary>
        private string[] trace = new string[12];
        private int traceHead = 0;

        protected abstract void WriteEntry(string message, EventLogEntryType eventType);

        public abstract string SaveFileCopy(string sourceFilePath);

        public abstract string SaveStreamCopy(Stream stream);

        public abstract string SaveText(String fileName, String text, Encoding encoding);

        public void Write(string message, EventLogEntryType eventType)
        {
            // Only warnings and errors carry the recent trace; GetTrace returns null when there is
            // none, and concatenating null leaves the message unchanged.
            if ((eventType == EventLogEntryType.Warning) || (eventType == EventLogEntryType.Error))
            {
                message = message + GetTrace();
            }
            WriteEntry(message, eventType);
        }

        public void WriteTrace(string message)
        {
            trace[traceHead++] = message;
            // Wraps to slot 0 after slot 11, overwriting the oldest line.
            if (traceHead >= trace.Length) traceHead = 0;
        }

        public string GetTrace()
        {
            string s = "TraceList:";
            for (int i = traceHead; i < trace.Length; i++)
            {
                if (!string.IsNullOrEmpty(trace[i]))
                    s = s + "\r\n" + trace[i];
            }
            for (int i = 0; i < traceHead; i++)
            {
                if (!string.IsNullOrEmpty(trace[i]))
                    s = s + "\r\n" + trace[i];
            }
            // The prefix "TraceList:" is ten characters, so a length of ten or less means no line
            // was added.
            if (s.Length <= 10) return null;
            return s;
        }
    }

    public class SysEventsLog : LogSource
    {
        string eventSource;

        public SysEventsLog(string source)
        {
            eventSource = source;
        }

        protected override void WriteEntry(string message, EventLogEntryType eventType)
        {
            // eventSource is the event log source name the entries appear under.
            EventLog.WriteEntry(eventSource, message, eventType);
        }

        public override string SaveFileCopy(string src)
        {
            // The event log keeps no file copies, so all three save methods return an empty
            // string.
            return "";
        }

        public override string SaveStreamCopy(Stream stream)
        {
            return "";
        }

        public override string SaveText(String fileName, String text, Encoding encoding)
        {
            return "";
        }
    }

}
