/*
 * Appends text to a log file whose path is fixed at construction. Each write opens the file in
 * append mode, writes and closes it, so no handle is held between calls. Failed writes are logged
 * through ValnevikLog and swallowed unless the caller asks for a rethrow.
 */
using System;
using System.IO;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    /// <summary>
    /// Logging class simplciate and encapsulate the writing content to log file.
    /// </summary>
    public class MigrationReport
    {
        /// <summary>
        /// Written after each WriteLn string, and substituted for bare "\n" when WriteLn is asked
        /// to.
        /// </summary>
        private const string sFileNewLine = "\r\n";

        private FileInfo _logFile;
        private bool _bIsExeceptionListGenerated;

        /// <summary>
        /// MigrationReport object manipulate a log file 
        /// </summary>
        /// <param name="logFile">Full path of the log file</param>
        public MigrationReport( string logFile)
        {
            Init(logFile);
        }

        public string LogFileName
        {
            get { return _logFile.FullName; }
        }

        public bool IsExeceptionListGenerated
        {
            set { _bIsExeceptionListGenerated = value; }
            get { return _bIsExeceptionListGenerated; }
        }

        // Construct this object. Remember the log file path
        protected void Init(string sOutputToFile)
        {
            _logFile = new FileInfo(sOutputToFile);
        }

        public void WriteLn(string sStr, bool bReplaceNewLine)
        {
            // Every "\n" is replaced, including the one inside an existing "\r\n", which then
            // becomes "\r\r\n".
            if (bReplaceNewLine)
                sStr = sStr.Replace("\n", sFileNewLine);
            // Write ends with WriteLine, so a WriteLn line is followed by this terminator plus the
            // writer's own newline. For example, "a" is written as "a\r\n" followed by a newline.
            Write(sStr + sFileNewLine);
        }

        public void Write(string slogMessage)
        {
            Write(slogMessage, false);
        }

        public void Write(string slogMessage, bool bThrowErrorException)
        {
            try
            {
                // File.AppendText creates the file if it is absent. The using block disposes the
                // writer even if WriteLine throws.
                using (StreamWriter w = File.AppendText(_logFile.FullName))
                {
                    w.WriteLine(slogMessage);
                    w.Flush();
                    w.Close();
                }
            }
            catch (Exception e)
            {
                VALNEVIK.KM.Lib.Core.ValnevikLog.Error(string.Format("MigrationReport : Fail write message to log file {0}\n Reason : {1}", _logFile.FullName, e.Message));

                // Only callers that pass true see the failure; the one-argument Write passes
                // false.
                if (bThrowErrorException)
                    throw e;
            }
        }
    }
}
