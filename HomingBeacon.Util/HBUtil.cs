using System;
using System.Collections.Generic;
using System.IO;

namespace HomingBeacon.Util
{
    public class HBUtil
    {
        private static readonly string LOG_DIR_NAME    = "Logs";
        private static readonly string EVENT_LOG_NAME  = "HB_Event_Log.log";
        private static readonly string IPCHANGE_LOG_NAME  = "IP_Change_Log.log";

        /// <summary>
        /// Gets the install directory for the HB application by checking
        /// the known program folders
        /// </summary>
        /// <returns>An install directory path</returns>
        public static string GetInstallPath()
        {
            // The empty catch makes any failure, including not finding the folder, come back as an
            // empty string rather than an exception.
            try
            {
                // Path based on 64bit OS (and 32bit HB client)
                string x86Prog = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);

                // Path based on 32bit OS (and 32bit HB client)                
                string prog32 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                
                // Default path: HB 4.2 forward
                string defProg64  = "C:\\Program Files";

                // HB client path
                string clientProg = "TalmeNix.com\\Homing Beacon";

                // The x86 folder is checked first, so if both exist the x86 one wins. On a 32-bit
                // OS it comes back the same as ProgramFiles.
                if (Directory.Exists(Path.Combine(x86Prog, clientProg))) {
                    return Path.Combine(x86Prog, clientProg);
                } else if (Directory.Exists(Path.Combine(prog32, clientProg))) {
                    return Path.Combine(prog32, clientProg);
                } else if (Directory.Exists(Path.Combine(defProg64, clientProg))) {
                    // A fixed path used only when neither special-folder path exists.
                    return Path.Combine(defProg64, clientProg);
                }
                else {
                    throw new DirectoryNotFoundException();
                }
            }
            catch {
                return String.Empty;
            }
        }

        public static string GetDateAsString()
        {
            // Uses local time with a fixed "yyyyMMdd" pattern, for example 20240105, so the digits
            // do not vary by culture.
            return DateTime.Now.ToString("yyyyMMdd");
        }

        /// <summary>
        /// Falls back to the user's ApplicationData folder when no install folder is found, so a
        /// path always comes back. The folder itself may not exist.
        /// </summary>
        public static string GetLogFileDirectory()
        {
            string installDir = String.Empty;

            try
            {
                // get the InstallPath value
                installDir = GetInstallPath();

                if (String.IsNullOrEmpty(installDir)) {
                    // Makes an empty install path take the same fallback as a thrown exception.
                    throw new DirectoryNotFoundException(@"Value for ""InstallPath"" is null or empty.");
                }
            }
            catch {
                
                // get user's application data dir as default if there is
                // an error above (HB client not installed)
                installDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            }

            // For example, an install at "C:\Program Files\TalmeNix.com\Homing Beacon" gives its
            // "Logs" subfolder.
            return Path.Combine(installDir, HBUtil.LOG_DIR_NAME);
        }

        /// <summary>Gets the file name of the HB Event log.
        /// </summary>
        /// <returns>A string representing the name of the log file.</returns>
        public static string GetEventLogName()
        {
            return HBUtil.EVENT_LOG_NAME;
        }

        public static string GetIPChangeLogName()
        {
            return HBUtil.IPCHANGE_LOG_NAME;
        }

        /// <summary>Gets the full path name for the HB Event log.
        /// </summary>
        /// <returns>A string representing the full path of the log file.</returns>
        public static string GetEventLogFullPath()
        {
            return Path.Combine(HBUtil.GetLogFileDirectory(),
                HBUtil.GetEventLogName());
        }

        public static string GetIPChangeLogFullPath()
        {
            return Path.Combine(HBUtil.GetLogFileDirectory(),
                HBUtil.GetIPChangeLogName());
        }

        /// <summary>Gets all the lines in an HB Log file as an
        /// array of strings.  This method simply wraps the
        /// File.ReadAllLines() method and resets the exception
        /// message if there is an error.
        /// </summary>
        /// <param name="logPath">The fully-qualified log name to open.</param>
        /// <exception cref="HomingBeacon.Util.Exceptions.HBException">
        ///     Thrown when the file at logPath cannot be opened.
        /// </exception>
        /// <returns>An array of strings</returns>
        public static string[] GetLinesFromLog(string logPath)
        {
            try { return File.ReadAllLines(logPath); }
            catch
            {
                string message = string.Empty;
                Exceptions.HBException ex = null;
                
                // Only picks the log name for the message. Any path not holding the event log name
                // is reported as the IP change log. The original exception is not kept.
                if (logPath.Contains(EVENT_LOG_NAME)) {
                    message = String.Format("An error occurred when attempting to open " +
                        "the {0} Log.",
                        HBUtil.GetEventLogName());
                }
                else {
                    message = String.Format("An error occurred when attempting to open " +
                        "the {0} Log.",
                        HBUtil.GetIPChangeLogName());
                }

                ex = new Exceptions.HBException(message);
                // Callers can pass this code to tell open failures from other errors.
                ex.ErrorCode = HBErrorCodes.OPENFILE_ERROR;
                throw ex;
            }
        }

        /// <summary>
        /// Replaces tokens or other strings of text based on a dictionary
        /// that defines the old string relative to a new one
        /// </summary>
        /// <param name="originalString">The string of text that will be modified</param>
        /// <param name="itemsToReplace">The dictionary containing the string changes</param>
        /// <returns>The changed string</returns>
        public static string ReplaceItems(string originalString, Dictionary<string, string> itemsToReplace)
        {
            string changed = originalString;

            // Replacements run one after another, so a later key can match text put in by an
            // earlier value. Dictionary order is not guaranteed.
            foreach (KeyValuePair<string, string> replacement in itemsToReplace) {
                changed = changed.Replace(replacement.Key, replacement.Value);
            }

            // trim the value just in case

            return changed.Trim();
        }
    }
}
