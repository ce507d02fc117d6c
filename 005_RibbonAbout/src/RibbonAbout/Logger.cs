/*
 * Appends timestamped text lines to program.log and can also show errors in message boxes. The
 * folder comes from CHANGELOGPATH or defaults to the parent of CommonAppDataPath. Every write
 * opens the file in append mode, writes, and closes it. By default it then calls
 * ApplicationDataAndAccesInSystem.SetFileAttributes so other users can write the file; ACL code
 * calls with false to avoid recursing. Failed writes show a message box instead of throwing.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RibbonAbout
{
    internal static class Logger
    {
		private static string logFilename = "program.log";
        /// <summary>
        /// A set path is joined to the file name by plain concatenation, so it must end with a
        /// separator: "C:\logs" would give "C:\logsprogram.log".
        /// </summary>
        private static string _path ;
        private static string pathToErrorCatalog
        {
            // With no path set, the log goes one level above Application.CommonAppDataPath. The
            // trailing separator stays on the result, so the file name can be appended
            // directly.
            get { return  string.IsNullOrEmpty(_path) ? Path.GetFullPath(Path.Combine(Application.CommonAppDataPath, "..") + Path.DirectorySeparatorChar) : _path; }
        }

        private static string pathToErrorLog
        {
            get { return pathToErrorCatalog + logFilename; }
        }

        public static bool silentMode = false;
        public static string PathToLogFile
        {
            get { return pathToErrorCatalog; }
        }

        /// <summary>
        /// An empty or null argument switches back to the default folder.
        /// </summary>
        public static void CHANGELOGPATH(string path)
        {
            _path=path;
        }

        public static void BreakInDebugMode()
        {
            
        }

        /// <summary>
        /// The message is logged as ERROR. The stack trace goes on a separate INFO line, only when
        /// one exists; an exception that was never thrown has none.
        /// </summary>
        public static void LogError(Exception e)
        {
            WriteError(e.Message, true);
            if (e.StackTrace != null)
                LogInfo(e.StackTrace);
        }

        public static void LogError(string errorText)
        {
            WriteError(errorText);
        }

        public static void LogAndDisplayError(Exception ex)
        {
            WriteError(ex);
            MessageBox.Show(ex.Message);
        }

        public static void LogAndDisplayExErrorMessage(Exception ex)
        {
            WriteError(ex);
            MessageBox.Show(ex.Message);
        }

        public static void LogAndDisplayError(string ErrorMessageName, Exception ex)
        {
            WriteError(ex);
            MessageBox.Show(ErrorMessageName + "\n" + ex.Message);
        }

        public static void ShowErrorWindow(string ErrorMessageName)
        {
            MessageBox.Show(string.IsNullOrEmpty(ErrorMessageName) ? "Error" : ErrorMessageName);
        }

        /// <summary>
        /// Deletes the whole file rather than trimming it. The limit uses int arithmetic: 2047 MB
        /// is exact (2,146,435,072 bytes), but 2048 overflows to a negative value, so any existing
        /// log counts as too large. A limit of 0 deletes any non-empty log.
        /// </summary>
        public static void CleanupLog(int maxSizeInMegabytes)
        {
            try
            {
                if (File.Exists(pathToErrorLog))
                {
                    FileInfo infopliku = new FileInfo(pathToErrorLog);
                    if (infopliku.Length > (maxSizeInMegabytes * 1048576))
                        File.Delete(pathToErrorLog);
                }
            }
            catch (Exception e)
            {
                WriteError(e);
            }
        }


        #region INTERNAL
        internal static void StartLogSession(string ProgramName, string ProgramVersion)
        {
            // Blank lines and a rule mark where each run starts in the shared file.
            WriteLog("\n\n\n=============================================================");
            WriteLog("Application: " + ProgramName);
            WriteLog("Version: " + ProgramVersion);
        }

        internal static void LogInfo(string MessageText)
        {
            WriteLog("INFO: " + MessageText);
        }
        #endregion


        #region PRIVATE
        /// <summary>
        /// With showError, the message box comes before the log write. The stack trace is logged
        /// with a leading line break, so it starts on its own line.
        /// </summary>
        public static void WriteError(Exception ex, string extendInfo = null, bool showError = false)
        {
            if(showError)
                MessageBox.Show("Error ocured:\n"+extendInfo+"\n"+ex.Message);
            WriteLog("ERROR: " + ex.Message);
            if (!string.IsNullOrEmpty(extendInfo))
                WriteLog("ExtendInfo: " + extendInfo);
            WriteLog("\r\nDetails: " + ex.StackTrace);
		}

        /// <summary>
        /// The flag lets ApplicationDataAndAccesInSystem log its own failures without triggering
        /// another ACL update.
        /// </summary>
        public static void WriteError(string text, bool setFileAtributes = true)
        {
            WriteLog("ERROR: " + text, setFileAtributes);
        }

        private static void WriteLog(string text, bool setFileAtributes = true)
        {
            if (pathToErrorLog != null)
            {
                try
                {
                    // Append mode creates the file if it is missing. The timestamp uses local time
                    // in the current culture's format.
                    using (TextWriter tw = new StreamWriter(pathToErrorLog, true))
                    {
                        tw.WriteLine(DateTime.Now.ToString() + ": " + text);
                    }
                    if (setFileAtributes)
                        ApplicationDataAndAccesInSystem.SetFileAttributes(pathToErrorLog);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message + "\r\n" + e.StackTrace);
                }
            }
        }


        public static void LogBinaryData(string prefix, string data)
        {
            LogInfo(prefix);
            if (pathToErrorLog != null)
            {
                try
                {
                    // OpenOrCreate does not truncate, and the seek to End makes this append. The
                    // text is encoded with Encoding.Default, the system code page, and framed by
                    // INFO lines before and after.
                    using (BinaryWriter Writer = new BinaryWriter(File.Open(pathToErrorLog, FileMode.OpenOrCreate, System.IO.FileAccess.Write)))
                    {
                        // Set the stream position to the end of the file.
                        Writer.Seek(0, SeekOrigin.End);
                        Writer.Write(Encoding.Default.GetBytes(data + Environment.NewLine));
                        ApplicationDataAndAccesInSystem.SetFileAttributes(pathToErrorLog);
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message + "\r\n" + e.StackTrace);
                }
            }
            LogInfo("End of binary data");
        }


        #endregion
    }
}
