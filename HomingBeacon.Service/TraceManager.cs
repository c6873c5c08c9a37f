/*
 * Writes diagnostic messages to a named TraceSource and records selected events in two text logs,
 * an event log and an IP change log. The constructor creates the TraceSource first and then makes
 * sure the log directory and files exist, keeping their paths or null on failure. Trace methods
 * called with logEvent set pass the message to LogEvent. LogEvent rewrites the chosen file
 * newest-first, caps it at 500 lines and bumps the warning or error counters in ServiceSettings.
 * ClearLog empties a file and, for the event log, resets those counters.
 */
#region using statements

using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Reflection;

using HomingBeacon.Util;

#endregion

namespace HomingBeacon.Service
{
    public class TraceManager
    {
        #region Constructor

        public TraceManager(TraceNames traceName)
        {
            // trcSrc must exist before CreateLogFiles runs, because its failure path reports
            // through TraceError.
            trcSrc = new TraceSource(traceName.ToString());
            CreateLogFiles();
        }

        #endregion

        public void TraceMethodCall(string methodName)
        {
            trcSrc.TraceInformation("{0}: Called.", methodName);
        }

        public void TraceMethodComplete(string methodName)
        {
            trcSrc.TraceInformation("{0}: Complete.", methodName);
        }

        public void TraceMethodComplete(string methodName, object returnValue)
        {
            // The value is handed to the format as is, so a null result is traced as empty.
            trcSrc.TraceInformation("{0}: Complete, returning: {1}.", methodName, returnValue);
        }

        public void TraceInfo(string methodName, string infoMessage, bool logEvent = false)
        {
            if (logEvent)
            {
                LogEvent(HBEventType.INFO, infoMessage);
            }

            trcSrc.TraceInformation("{0}: {1}", methodName, infoMessage);
        }

        public void TraceIPChange(string methodName, string newIP)
        {
            string msg = string.Format("IP address change. New IP: {0}", newIP);
            // IP changes always go to the IP change log, with no flag to turn it off.
            LogEvent(HBEventType.IP_CHANGE, msg);
            trcSrc.TraceInformation("{0}: {1}", methodName, msg);
        }

        public void TraceWarning(string methodName, int warningCode, string warningMessage, bool logEvent)
        {
            if (logEvent)
            {
                LogEvent(HBEventType.WARNING, warningMessage);
            }

            // Unlike TraceError, the traced text is the message alone, without the method name.
            trcSrc.TraceEvent(TraceEventType.Warning, warningCode, warningMessage);
        }

        public void TraceError(string methodName, int errorCode, string errorMessage, bool logEvent = false)
        {
            if (logEvent)
            {
                LogEvent(HBEventType.ERROR, errorMessage);
            }

            trcSrc.TraceEvent(TraceEventType.Error, errorCode, string.Format("{0}: {1}", methodName, errorMessage));
        }

        public void ClearLog(LogFileTypes logToClear)
        {
            try
            {
                if (logToClear == LogFileTypes.EVENT_LOG)
                {
                    if (EventLogPath != null)
                    {
                        File.WriteAllText(EventLogPath, string.Empty);
                    }

                    // The counters are reset even when EventLogPath is null and no file was
                    // cleared.
                    ServiceSettings.NewErrorCount = 0;
                    ServiceSettings.NewWarningCount = 0;
                }
                else if (logToClear == LogFileTypes.IP_CHANGE_LOG)
                {
                    if (IPChangeLogPath != null)
                    {
                        File.WriteAllText(IPChangeLogPath, string.Empty);
                    }
                }

            }
            catch (Exception ex)
            {
                string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message, false);
                // The original cause is only in the trace output; callers get this generic
                // message.
                throw new Exception("Unable to clear the log at this time.");
            }
        }

        #region Properties

        public string EventLogPath { get; private set; }

        public string IPChangeLogPath { get; private set; }

        #endregion

        private void CreateLogFiles()
        {
            string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
            string logDirectory = HBUtil.GetLogFileDirectory();
            // These path lookups sit outside the try, so an exception from them propagates out of
            // the constructor.
            string eventLogPath = HBUtil.GetEventLogFullPath();
            string ipChangeLogPath = HBUtil.GetIPChangeLogFullPath();

            try
            {
                //  Create log file directory if it doesn't exist.
                if (!Directory.Exists(logDirectory))
                {
                    Directory.CreateDirectory(logDirectory);
                }

                //  Create event log if it doesn't exist
                if (!File.Exists(eventLogPath))
                {
                    // File.Create returns an open stream; closing it at once releases the handle
                    // so later WriteAllText and WriteAllLines calls can open the file.
                    File.Create(eventLogPath).Close();
                }

                EventLogPath = eventLogPath;

                // Create IP change log if it doesn't exist
                if (!File.Exists(ipChangeLogPath))
                {
                    File.Create(ipChangeLogPath).Close();
                }

                IPChangeLogPath = ipChangeLogPath;
            }
            catch (Exception ex)
            {
                TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message, false);
                // Both paths are cleared even if the event log was created, so a failure on the IP
                // change log disables event logging too.
                EventLogPath = null;
                IPChangeLogPath = null;
            }
        }

        private void LogEvent(HBEventType eventType, string message)
        {
            string logPath = string.Empty;

            try
            {
                if (eventType == HBEventType.IP_CHANGE)
                {
                    if (IPChangeLogPath == null)
                    {
                        throw new FileNotFoundException("The path to the IP Change Log does not exist.");
                    }

                    logPath = IPChangeLogPath;
                }
                else
                {
                    if (EventLogPath == null)
                    {
                        throw new FileNotFoundException("The path to the Event Log does not exist.");
                    }

                    logPath = EventLogPath;
                }

                List<string> events = HBUtil.GetLinesFromLog(logPath).ToList();

                int maxAllowableLines = 500;

                // With 520 existing lines, 21 are removed starting at index 499, leaving 499, and
                // the new entry brings the file back to exactly 500.
                if (events.Count >= maxAllowableLines)
                {
                    int indexLimit = maxAllowableLines - 1;
                    int rangeToRemove = events.Count - maxAllowableLines + 1;
                    events.RemoveRange(indexLimit, rangeToRemove);
                }

                string logEntry = string.Format("{0}|{1}  {2}|{3}", eventType.ToString(), DateTime.Now.ToShortDateString(),
                                                                    DateTime.Now.ToShortTimeString(), message);
                // Reverse, add and reverse again puts the new entry at index 0, so the file stays
                // newest-first and trimming drops the oldest lines at the end.
                events.Reverse();
                events.Add(logEntry);
                events.Reverse();
                string[] logs = events.ToArray();

                File.WriteAllLines(logPath, logs);

                if (eventType == HBEventType.WARNING)
                {
                    // Counters only rise after the write succeeds; a failed write leaves them
                    // unchanged.
                    ServiceSettings.NewWarningCount++;
                }
                else if (eventType == HBEventType.ERROR)
                {
                    ServiceSettings.NewErrorCount++;
                }
            }
            catch (Exception ex)
            {
                string errMsg = string.Format("Unable to log the {0} event: {1}", eventType.ToString(), ex.Message);
                string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                // logEvent is false here so a failure to log cannot re-enter LogEvent.
                TraceError(methodName, HBErrorCodes.CONFIG_ERROR, errMsg, false);
            }
        }

        private static string ClassName
        {
            // GetCurrentMethod here returns this getter, so DeclaringType yields "TraceManager"
            // for the method-name prefixes.
            get { return MethodBase.GetCurrentMethod().DeclaringType.Name; }
        }

        #region Private Fields

        private TraceSource trcSrc;

        #endregion
    }

    #region Enums

    /// <summary>
    /// ToString of these values ("GUI", "SERVICE", "UTIL") is the TraceSource name, which must
    /// match a source configured for tracing output to appear.
    /// </summary>
    public enum TraceNames
    {
        GUI = 0,
        SERVICE,
        UTIL
    }

    public enum HBServiceStatus
    {
        Unknown = 0,
        NotInstalled,
        Running,
        Stopped,
        Paused
    }

    public enum LogFileTypes
    {
        EVENT_LOG = 0,
        IP_CHANGE_LOG
    }

    #endregion
}
