/*
 * Appends text messages to log files in a ZyraHelper folder under the user's Documents (Personal)
 * folder. WriteLog writes to ZyraHelper.log, creating the folder first if needed, and records that
 * file's path in Variables.logPath. WriteErrorLog adds a timestamped entry to a file named
 * "ZyraHelper Logs" in the same folder. Both methods catch every exception and report success only
 * through their bool result.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DataWipe
{
    internal class Log
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool WriteLog(object strMessage)
        {
            bool result;
            try
            {
                var logFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                logFolder = logFolder + Path.DirectorySeparatorChar + "ZyraHelper";
                if (!Directory.Exists(logFolder))
                {
                    Directory.CreateDirectory(logFolder);
                }

                var logFile = logFolder + Path.DirectorySeparatorChar + "ZyraHelper.log";
                // FileMode.Append creates the file when it is absent and writes at its end, so
                // earlier entries are kept.
                var fileStream = new FileStream(logFile, FileMode.Append, FileAccess.Write);
                var streamWriter = new StreamWriter(fileStream);
                streamWriter.WriteLine(strMessage);
                streamWriter.WriteLine();
                streamWriter.Close();
                // Set only after the write and close succeed, so Variables.logPath is updated only
                // once the file exists.
                Variables.logPath = logFile;
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool WriteErrorLog(object strMessage)
        {
            bool result;
            try
            {
                var errorLogFile = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                errorLogFile = errorLogFile + Path.DirectorySeparatorChar + "ZyraHelper" + Path.DirectorySeparatorChar + "ZyraHelper Logs";
                // This method does not create the folder; if it is missing, the open throws, the
                // catch returns false and nothing is written.
                var fileStream = new FileStream(errorLogFile, FileMode.Append, FileAccess.Write);
                var streamWriter = new StreamWriter(fileStream);
                // DateTime.Now is formatted with the current culture, so a message "busy" becomes
                // the local date and time, then ": busy".
                streamWriter.WriteLine(DateTime.Now + ": " + strMessage);
                streamWriter.WriteLine();
                streamWriter.Close();
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }
    }
}
