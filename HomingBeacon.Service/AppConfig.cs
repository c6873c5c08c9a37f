using System;
using System.IO;
using System.Security;
using System.Configuration;

using HomingBeacon.Util;

namespace HomingBeacon.Service
{
    /// <summary> Reads and writes settings in the application configuration (.config) file. </summary>
    internal class AppConfig
    {
        /// <summary> Protection Provider name for the .config file.  Must be DataProtectionConfigurationProvider to allow installs running as LocalSystem. </summary>
        private const string PROTECTION_PROVIDER = "DataProtectionConfigurationProvider";

        /// <summary> Contains configuration data for the system. </summary>
        private Configuration appConfig;
        /// <summary> Contains configuration data for <appSettings> node. </summary>
        private AppSettingsSection appSettings;

        //------------------------------------------------------------------------//
        #region Static Methods

        /// <summary> Gets the value of a key in the configuration file's appSettings node. </summary>
        /// <param name="key"> The settings key. </param>
        /// <returns> The value of the settings key. </returns>
        public static string GetKeyValue(KeyNames key)
        {
            string keyValue = string.Empty;
            try
            {
                string keyName = key.ToString();
                AppConfig appConfig = new AppConfig();
                appConfig.OpenAppSettings();
                // The indexer returns null for a key that is not in the file. That causes an
                // exception here, which the settings properties log as a read error.
                keyValue = appConfig.AppSettings.Settings[keyName].Value;
                // Even a read saves the file, so that the section is encrypted again on disk after
                // being opened.
                appConfig.SaveAndClose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return keyValue;
        }

        /// <summary> Sets the value of a key in the configuration file's appSettings node. </summary>
        /// <param name="key"> The settings key. </param>
        /// <param name="value"> The value the settings key should be assigned. </param>
        public static void SetKeyValue(KeyNames key, object value)
        {
            try
            {
                string keyName = key.ToString();
                AppConfig appConfig = new AppConfig();
                appConfig.OpenAppSettings();
                // Only existing keys can be set; no key is ever added, so every KeyNames entry
                // must already be present in the file.
                appConfig.AppSettings.Settings[keyName].Value = value.ToString();
                appConfig.SaveAndClose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion


        //------------------------------------------------------------------------//
        #region Constructor

        /// <summary> Creates a new instance of the <c>AppConfig</c> class. </summary>
        private AppConfig()
        {
            // Open the configuration file of the GUI in the install location
            try
            {
                // The service and the GUI share a single settings store: the configuration file
                // belonging to the GUI executable in the install folder.
                string appPath = Path.Combine(HBUtil.GetInstallPath(), "HomingBeaconGUI.exe");
                appConfig = ConfigurationManager.OpenExeConfiguration(appPath);
                appSettings = appConfig.GetSection("appSettings") as AppSettingsSection;
                if (appSettings == null)
                    throw new Exception("Failed to open the <appSettings> section.");
            }
            catch (Exception ex)
            {
                string msg = string.Format("Unable to open the app.config file: {0}", ex.Message);
                // Every failure is rethrown as a plain Exception carrying only the message, so the
                // original exception type is lost.
                throw new Exception(msg);
            }
        }

        #endregion


        //------------------------------------------------------------------------//
        #region Properties

        /// <summary> Gets the appSettings node. </summary>
        private AppSettingsSection AppSettings { get { return appSettings; } }

        #endregion


        //------------------------------------------------------------------------//
        #region Private Methods

        /// <summary> Opens the appSettings node (if protected). </summary>
        private void OpenAppSettings()
        {
            // Decrypts the section in memory so that its values can be read and changed.
            if (appSettings.SectionInformation.IsProtected == true)
                appSettings.SectionInformation.UnprotectSection();
        }

        /// <summary> Closes the appSettings node (if not already protected). </summary>
        private void CloseAppSettings()
        {
            // The DPAPI-based provider encrypts with a machine-level key, so both the service
            // account and the GUI user can decrypt the section.
            if (appSettings.SectionInformation.IsProtected == false)
                appSettings.SectionInformation.ProtectSection(PROTECTION_PROVIDER);
        }

        /// <summary> Protects the app settings node and saves the configuration file. </summary>
        private void SaveAndClose()
        {
            try
            {
                // Close the section
                CloseAppSettings();

                // Save it whole: Mono writes an unchanged section in the default mode as empty,
                // which fails to encrypt and drops the section from the file.
                appConfig.Save(ConfigurationSaveMode.Full);

                // Go into uninitialized state
                appSettings = null;
                // The fields are cleared after saving, so each AppConfig instance can be used for
                // only one open-and-save cycle.
                appConfig = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
