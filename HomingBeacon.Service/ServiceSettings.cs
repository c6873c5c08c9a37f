/*
 * Exposes the service's and GUI's settings as typed static properties, each backed by one key in
 * the appSettings section that AppConfig handles. Every getter and setter goes through
 * AppConfig.GetKeyValue or SetKeyValue, so each access opens the configuration file, decrypts the
 * section, touches one key, re-protects it and saves the whole file; reads therefore also write
 * the file. Getters parse the stored text and fall back to a fixed default when it is unparsable
 * or reading fails, tracing failures through the shared TraceManager. Most setters trace and
 * swallow errors, while Password and Username rethrow them as HBException so the caller learns the
 * save failed.
 */
using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Collections.Generic;

using HomingBeacon.Util;
using static HomingBeacon.Util.Exceptions;

namespace HomingBeacon.Service
{
    /// <summary> Stores and retrieves configuration settings. </summary>
    public class ServiceSettings
    {
        #region IP Check Configuration

        /// <summary> Known Trace Manager reference. </summary>
        private static TraceManager tm = new TraceManager(TraceNames.SERVICE);

        /// <summary> List of available update frequency options. </summary>
        public static int[] AvailableUpdateFrequencies { get { return new int[] { 1, 2, 5, 15, 30 }; } }

        /// <summary> Gets a value indicating if the IP check configuration has been configured. </summary>
        public static bool SettingsConfigured
        {
            // Password and Username read this flag to decide whether an empty stored value counts
            // as an error, so each of those reads opens the configuration file a second time
            // through this getter.
            get
            {
                bool isSet = false;
                try
                {
                    isSet = false;
                    // bool.TryParse accepts "True" or "False" in any letter case; for any other
                    // text, including an empty value, it returns false and sets isSet to false, so
                    // the flag reads as not configured.
                    bool.TryParse(AppConfig.GetKeyValue(KeyNames.Configured), out isSet);
                    return isSet;
                }
                catch (Exception ex)
                {
                    // GetCurrentMethod inside a property accessor returns the accessor itself, so
                    // the traced name looks like "ServiceSettings.get_SettingsConfigured"; every
                    // property builds its name the same way.
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    // tm is the single static TraceManager for TraceNames.SERVICE, shared by every
                    // property in this class.
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                    // Any failure to open, decrypt or read the file is traced with CONFIG_ERROR
                    // and reported as not configured rather than thrown.
                    return false;
                }
            }
            set
            {
                try
                {
                    // SetKeyValue stores value.ToString(), so the flag is written as "True" or
                    // "False", which the getter's TryParse reads back.
                    AppConfig.SetKeyValue(KeyNames.Configured, value);
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    // The error is traced and dropped here, so the caller cannot tell whether the
                    // flag was stored.
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                }
            }
        }


        /// <summary> Gets or sets the frequency (in minutes) that a configured update will run. </summary>
        public static int UpdateFrequency
        {
            get
            {
                int updateFrequency;
                try
                {
                    updateFrequency = 5;
                    string configFrequency = AppConfig.GetKeyValue(KeyNames.Frequency);
                    // TryParse overwrites the default of 5 with the parsed number, or with 0 when
                    // the text is not an integer.
                    int.TryParse(configFrequency, out updateFrequency);
                    // Only the listed choices pass: a stored "15" returns 15, while "10" parses to
                    // 10 but is not in {1, 2, 5, 15, 30}, and "abc" leaves 0; both fall back to 5.
                    if (AvailableUpdateFrequencies.Contains(updateFrequency))
                        return updateFrequency;
                    else
                        return 5;
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                    // The same five-minute default is used when the file cannot be read.
                    return 5;
                }
            }
            set
            {
                try
                {
                    // The value is stored without checking it against AvailableUpdateFrequencies;
                    // an unlisted value such as 10 is kept in the file but reads back as 5.
                    AppConfig.SetKeyValue(KeyNames.Frequency, value);
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                }
            }
        }

        /// <summary> Gets or sets the hostname that is being updated on the Homing Beacon service. </summary>
        public static string Hostname
        {
            get
            {
                try
                {
                    // Returns the stored text unchanged; no parsing or default applies except the
                    // empty string on error.
                    return AppConfig.GetKeyValue(KeyNames.Hostname);
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    // SetKeyValue calls value.ToString(), so a null hostname throws before
                    // anything is saved; the error is traced below and the key keeps its old
                    // value.
                    AppConfig.SetKeyValue(KeyNames.Hostname, value);
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                }
            }
        }

        /// <summary> Gets or sets if the Homing Beacon account has the hostname enabled for IP address updates. </summary>
        public static bool IsHostnameUpdate
        {
            get
            {
                bool isUpdate = true;
                try
                {
                    isUpdate = true;
                    // Text other than "True" or "False" reads as false because TryParse resets
                    // isUpdate; the true default below applies only when reading throws.
                    bool.TryParse(AppConfig.GetKeyValue(KeyNames.IsHostname), out isUpdate);
                    return isUpdate;
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                    return true;
                }
            }
            set
            {
                try
                {
                    AppConfig.SetKeyValue(KeyNames.IsHostname, value);
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                }
            }
        }

        /// <summary> Gets or sets the IP address of the most recent successful update to the Homing Beacon service. </summary>
        public static string LastIP
        {
            get
            {
                try
                {
                    IPAddress lastIPAddress = IPAddress.None;
                    string lastIP = AppConfig.GetKeyValue(KeyNames.LastIP);
                    IPAddress.TryParse(lastIP, out lastIPAddress);
                    return (lastIPAddress == null || lastIPAddress == IPAddress.None ? string.Empty : lastIPAddress.ToString());
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    IPAddress newAddress = IPAddress.None;
                    IPAddress.TryParse(value, out newAddress);
                    // Only text that parses as an address is written, and it is stored as given;
                    // null or unparsable input leaves the previous LastIP untouched without any
                    // trace.
                    if (newAddress != null && newAddress != IPAddress.None)
                        AppConfig.SetKeyValue(KeyNames.LastIP, value);
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                }
            }
        }

        /// <summary> Gets or sets the datetime of the most recent successful update to the Homing Beacon service. </summary>
        public static DateTime LastUpdate
        {
            get
            {
                try
                {
                    string lastUpdate = AppConfig.GetKeyValue(KeyNames.LastUpdate);
                    DateTime updtDT = DateTime.MinValue;
                    // The setter stores value.ToString() and this reads it back with
                    // DateTime.TryParse, both in the current culture's format; text that fails to
                    // parse leaves updtDT as DateTime.MinValue.
                    DateTime.TryParse(lastUpdate, out updtDT);
                    return updtDT;
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                    return DateTime.MinValue;
                }
            }
            set
            {
                try
                {
                    // The date is stored as its default ToString text, so the round trip keeps
                    // seconds but not fractions of a second.
                    AppConfig.SetKeyValue(KeyNames.LastUpdate, value);
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                }
            }
        }

        /// <summary> Gets or sets the number of new errors that have occurred while the service has been running. </summary>
        public static int NewErrorCount
        {
            get
            {
                int newErrorCount;
                try
                {
                    newErrorCount = 0;
                    string errorCount = AppConfig.GetKeyValue(KeyNames.NewErrors);
                    // Unparsable or empty text gives 0 through TryParse, the same value returned
                    // when reading fails.
                    int.TryParse(errorCount, out newErrorCount);
                    return newErrorCount;
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                    return 0;
                }
            }
            set
            {
                try
                {
                    // The count is stored as its decimal text and parsed back by the getter with
                    // int.TryParse.
                    AppConfig.SetKeyValue(KeyNames.NewErrors, value);
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                }
            }
        }

        /// <summary> Gets or sets the number of new warnings that have occurred while the service has been running. </summary>
        public static int NewWarningCount
        {
            get
            {
                int newWarningCount;
                try
                {
                    newWarningCount = 0;
                    string warningCount = AppConfig.GetKeyValue(KeyNames.NewWarnings);
                    int.TryParse(warningCount, out newWarningCount);
                    // Follows the same rules as NewErrorCount: unparsable text reads as 0, and a
                    // read failure also returns 0.
                    return newWarningCount;
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                    return 0;
                }
            }
            set
            {
                try
                {
                    AppConfig.SetKeyValue(KeyNames.NewWarnings, value);
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                }
            }
        }

        /// <summary> Gets or sets the password of the Homing Beacon account. </summary>
        public static SecureString Password
        {
            get
            {
                try
                {
                    SecureString password = new SecureString();
                    password.Clear();
                    // AppConfig decrypts the section before reading, so saved holds the password
                    // as plain text; it is copied into the SecureString one character at a time.
                    string saved = AppConfig.GetKeyValue(KeyNames.Password);
                    foreach (char pwChar in saved)
                        password.AppendChar(pwChar);
                    // If the user has a password, an empty result indicates an error.
                    if (SettingsConfigured && (password.Length == 0))
                        throw new ConfigurationException("Failed to obtain the value of Password.");
                    // Callers must handle null, returned whenever reading fails or a configured
                    // account has an empty password; an unconfigured install with no password gets
                    // an empty SecureString instead.
                    return password;
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    int exCode = Exceptions.ParseExceptionType(ex);
                    // The trace code comes from Exceptions.ParseExceptionType(ex) rather than the
                    // fixed CONFIG_ERROR used by the other getters.
                    tm.TraceError(methodName, exCode, ex.Message);
                    return null;
                }
            }
            set
            {
                try
                {
                    IntPtr valuePtr = IntPtr.Zero;
                    string clearTextPassword = string.Empty;
                    try
                    {
                        // SetKeyValue needs plain text, so the SecureString is copied into
                        // unmanaged Unicode memory and from there into a managed string; the
                        // section is encrypted with the DataProtection provider only when
                        // AppConfig saves. A null value makes this call throw, and the inner catch
                        // rethrows it to the outer handler.
                        valuePtr = Marshal.SecureStringToGlobalAllocUnicode(value);
                        clearTextPassword = Marshal.PtrToStringUni(valuePtr);
                    }
                    catch
                    {
                        // A null or unreadable password is reported below, not saved as empty.
                        throw;
                    }
                    finally
                    {
                        // Runs on both success and failure, zeroing the unmanaged copy before
                        // freeing it; when marshalling failed, valuePtr is still IntPtr.Zero.
                        Marshal.ZeroFreeGlobalAllocUnicode(valuePtr);
                    }
                    // Reached only when marshalling succeeded, so a null or unreadable password is
                    // never stored as an empty string.
                    AppConfig.SetKeyValue(KeyNames.Password, clearTextPassword);
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    int exCode = Exceptions.ParseExceptionType(ex);
                    tm.TraceError(methodName, exCode, ex.Message);
                    string errorMsg = "An error occurred when attempting to save your configured password.";
                    // Unlike most setters, failures surface as HBException carrying the parsed
                    // error code, so the caller learns the password was not saved.
                    throw new HBException(errorMsg) { ErrorCode = exCode };
                }
            }
        }

        /// <summary> Gets or sets which set of credentials to use in order to 'connect to' the configured Homing Beacon service. </summary>
        /// <remarks> Valid values for <c>SetNumber</c> are: <p></p> <c>1</c> indicates the service will 'connect to' using the username and password. <p></p> <c>2</c> indicates the service will 'connect to' using the signed-in user's tokens. </remarks>
        public static int SetNumber
        {
            get
            {
                int currentSet;
                try
                {
                    currentSet = 1;
                    string configSet = AppConfig.GetKeyValue(KeyNames.SetNumber);
                    int.TryParse(configSet, out currentSet);
                    // Only 2 selects the signed-in user's tokens; any other number, such as "3" or
                    // "0", and unparsable text all read as 1.
                    return (currentSet == 2 ? 2 : 1);
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                    return 1;
                }
            }
            set
            {
                try
                {
                    // The value is normalized before storing, so SetNumber = 5 writes "1"; this
                    // setter only ever writes "1" or "2".
                    if (value == 2)
                        AppConfig.SetKeyValue(KeyNames.SetNumber, 2);
                    else
                        AppConfig.SetKeyValue(KeyNames.SetNumber, 1);
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                }
            }
        }

        #endregion

        #region GUI Configuration

        /// <summary> Gets or sets a value indicating if the explanation message box should be shown again when the main GUI is closed. </summary>
        /// <remarks> The first time the main GUI is closed, an explanation message box is shown.  This flag is used to only show the message box one time.</remarks>
        public static bool ShowClosingTip
        {
            get
            {
                bool showClosingTip = true;
                try
                {
                    showClosingTip = true;
                    bool.TryParse(AppConfig.GetKeyValue(KeyNames.ShowTip), out showClosingTip);
                    // Text other than "True" or "False" reads as false because TryParse resets
                    // showClosingTip.
                    return showClosingTip;
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                    // A read failure returns false, which under the remarks above means the
                    // closing tip is not shown again.
                    return false;
                }
            }
            set
            {
                try
                {
                    AppConfig.SetKeyValue(KeyNames.ShowTip, value);
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                }
            }
        }

        /// <summary> Gets or sets a value indicating if the GUI has unsaved configuration changes. </summary>
        public static bool UpdateNeeded
        {
            get
            {
                bool needed = true;
                try
                {
                    needed = true;
                    bool.TryParse(AppConfig.GetKeyValue(KeyNames.UpdateNeeded), out needed);
                    // Unparsable text reads as false through TryParse, meaning no pending changes.
                    return needed;
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                    // A read failure returns true, so an unreadable file reports changes as still
                    // pending.
                    return true;
                }
            }
            set
            {
                try
                {
                    AppConfig.SetKeyValue(KeyNames.UpdateNeeded, value);
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    tm.TraceError(methodName, HBErrorCodes.CONFIG_ERROR, ex.Message);
                }
            }
        }

        /// <summary> Gets or sets the username of the Homing Beacon account. </summary>
        public static string Username
        {
            get
            {
                string username = string.Empty;
                try
                {
                    // A configured account with an empty username is treated as a read error, as
                    // with Password; the check reads SettingsConfigured and so opens the file
                    // again.
                    username = AppConfig.GetKeyValue(KeyNames.Username);
                    // If the user has a username, an empty result indicates an error.
                    if (SettingsConfigured && string.IsNullOrEmpty(username))
                        throw new ConfigurationException("Failed to obtain the value of Username.");
                    return username;
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    int exCode = Exceptions.ParseExceptionType(ex);
                    tm.TraceError(methodName, exCode, ex.Message);
                    // Every failure returns the UNKOWN value "unknown" rather than an empty
                    // string, so a stored username of "unknown" reads the same as an error.
                    return UNKOWN;
                }
            }
            set
            {
                try
                {
                    // SetKeyValue calls value.ToString(), so a null username throws and is
                    // reported through the handler below.
                    AppConfig.SetKeyValue(KeyNames.Username, value);
                }
                catch (Exception ex)
                {
                    string methodName = string.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
                    int exCode = Exceptions.ParseExceptionType(ex);
                    tm.TraceError(methodName, exCode, ex.Message);
                    string errorMsg = "An error occurred when attempting to save your configured username.";
                    // As with Password, errors are rethrown as HBException with the parsed code
                    // instead of being swallowed.
                    throw new HBException(errorMsg) { ErrorCode = exCode };
                }
            }
        }

        /// <summary> Indicates an unkown value was read from a configuration setting. </summary>
        public static readonly string UNKOWN = "unknown";

        #endregion


        #region Helper Functions

        /// <summary> Gets the name of a class. </summary>
        private static string ClassName { get { return MethodBase.GetCurrentMethod().DeclaringType.Name; } }

        #endregion
    }
}
