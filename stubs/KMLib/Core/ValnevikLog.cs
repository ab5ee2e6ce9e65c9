// Stand-in for the maker's core library (VALNEVIK.KM.Lib.Core): appends log lines to the file given to Init.
using System;
using System.IO;

namespace VALNEVIK.KM.Lib.Core
{
    public static class ValnevikLog
    {
        private static readonly object _lock = new object();
        private static string _logFileName;
        private static bool _logDebug;

        /// <summary>
        /// Sets the log file. A file older than deleteAfterDays days (when above 0) is deleted first;
        /// Debug lines are written only when logDebug is true.
        /// </summary>
        public static void Init(string logFileName, int deleteAfterDays, bool logDebug)
        {
            lock (_lock)
            {
                _logFileName = logFileName;
                _logDebug = logDebug;
                try
                {
                    string dir = Path.GetDirectoryName(Path.GetFullPath(logFileName));
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    if (deleteAfterDays > 0 && File.Exists(logFileName)
                        && File.GetCreationTime(logFileName) < DateTime.Now.AddDays(-deleteAfterDays))
                    {
                        File.Delete(logFileName);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public static void Debug(string message)
        {
            if (_logDebug)
            {
                Write("DEBUG", message);
            }
        }

        public static void Info(string message)
        {
            Write("INFO", message);
        }

        public static void Warn(string message)
        {
            Write("WARN", message);
        }

        public static void Error(string message)
        {
            Write("ERROR", message);
        }

        /// <summary>The message followed by the exception's type, message and stack trace.</summary>
        public static void Error(string message, Exception ex)
        {
            Write("ERROR", message + Environment.NewLine + ex);
        }

        private static void Write(string level, string message)
        {
            lock (_lock)
            {
                if (string.IsNullOrEmpty(_logFileName))
                {
                    return;
                }
                try
                {
                    File.AppendAllText(_logFileName, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}{3}",
                        DateTime.Now, level, message, Environment.NewLine));
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
