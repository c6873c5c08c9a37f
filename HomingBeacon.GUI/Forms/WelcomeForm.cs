/*
 * Runs first-time setup: the user fills in credentials, a domain or set number, and an update
 * frequency, and pressing Start runs a fixed chain of steps. Those steps check internet access,
 * check the install path, try the credentials, save the choices into ServiceSettings, start the
 * background service and run one DNS update, then hide this form and show MainForm modally. Each
 * step writes a status line, restarts the shared Stopwatch and ends with Sleep, which stretches
 * the step to at least two seconds so its status stays readable. A step reports failure by
 * throwing, and startButton_Click turns that into an InfoForm message and re-enables the form.
 */
using HomingBeacon.GUI.Properties;
using HomingBeacon.Service;
using HomingBeacon.Util;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Security;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

namespace HomingBeacon.GUI.Forms
{
    public partial class WelcomeForm : Form
    {
        #region Member Variables

        /// <summary>
        /// Drag state for the borderless window: set on mouse down over the title area, cleared on
        /// mouse up, and read on each mouse move.
        /// </summary>
        private bool dragging;
        private Point dragCursorPoint;
        private Point dragFormPoint;
        /// <summary>
        /// Assigned by StartBackgroundService and read by PerformInitialUpdate, so it is null until
        /// that step has run.
        /// </summary>
        private HBServiceController backgroundService;
        private Stopwatch timer = new Stopwatch();
        /// <summary>
        /// Starts as the ServiceUtil.UNKOWN marker and is replaced by the lookup result in
        /// VerifyConnectivity.
        /// </summary>
        private string IPAddress = ServiceUtil.UNKOWN;

        #endregion

        #region Constructor

        public WelcomeForm()
        {
            InitializeComponent();
            // The same three handlers go on both the panel and its label, so pressing on the title
            // text also drags the window.
            Shown += WelcomeForm_Shown;
            titlePanel.MouseDown += titlePanel_MouseDown;
            titlePanel.MouseMove += titlePanel_MouseMove;
            titlePanel.MouseUp += titlePanel_MouseUp;
            titleLabel.MouseDown += titlePanel_MouseDown;
            titleLabel.MouseMove += titlePanel_MouseMove;
            titleLabel.MouseUp += titlePanel_MouseUp;
        }

        #endregion

        #region Events

        private void WelcomeForm_Load(object sender, EventArgs e)
        {
            LoadDefaultSettings();
            ConfigureToolTips();
        }

        private void WelcomeForm_Shown(object sender, EventArgs e)
        {
            // Runs on Shown, after the form is on screen, so focus lands in the username box.
            usernameTextBox.Focus();
            Refresh();
        }

        private void titlePanel_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = true;
            // Cursor.Position is in screen coordinates, so the offset stays correct while the form
            // itself moves under the cursor.
            dragCursorPoint = Cursor.Position;
            dragFormPoint = this.Location;
        }

        private void titlePanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                // Example: pressed with the cursor at (500,300) and the form at (100,100); the
                // cursor moves to (520,310), so diff is (20,10) and the form goes to (120,110).
                Point diff = Point.Subtract(Cursor.Position, new Size(dragCursorPoint));
                this.Location = Point.Add(dragFormPoint, new Size(diff));
            }
        }

        private void titlePanel_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // Exits the whole application, not just this form, so closing here skips setup
            // entirely.
            Application.Exit();
        }

        private void hostnameRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The radio buttons share updatePanel, so checking one unchecks the other and both
            // handlers fire; the check here keeps the unchecking event from changing anything.
            if (hostnameRadioButton.Checked)
            {
                hostnameTextBox.Enabled = true;
                hostnameTextBox.Focus();

                setNumberComboBox.Enabled = false;
            }

            Refresh();
        }
        
        private void setNumberRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (setNumberRadioButton.Checked)
            {
                hostnameTextBox.Enabled = false;
                setNumberComboBox.Enabled = true;
            }
            
            Refresh();
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            // Disabling the button stops a second click while the steps block the UI thread;
            // KeepFormVisible reverses this on each failure path.
            startButton.Enabled = false;
            Cursor = Cursors.WaitCursor;

            List<string> settingsErrorList = new List<string>();

            if (!ValidateSettings(ref settingsErrorList))
            {
                string preMessage = "Invalid settings were detected.  Please enter values for the following:";
                
                // Example: a blank username and a blank password give two entries and the plural
                // header; one blank field gives the singular one.
                if (settingsErrorList.Count == 1)
                {
                    preMessage = "An invalid setting was detected.  Please enter a value for the following:";
                }
                
                // The header goes in at index 0 so it is shown above the list of missing fields.
                settingsErrorList.Insert(0, preMessage);
                
                InfoForm.ShowMultilineInfoBox(settingsErrorList, true);
                KeepFormVisible();
                return;
            }

            try
            {
                // The steps must run in this order. Credentials and the hostname or set are written
                // into ServiceSettings before the update call, which takes no arguments for them.
                // SettingsConfigured is set only near the end of SaveUserSettings. A throw in any
                // step skips all later steps, but settings already written stay written.
                VerifyConnectivity();
                VerifySettingsLocation();
                VerifyCredentials();
                SaveUserSettings();
                StartBackgroundService();
                PerformInitialUpdate();

                // ShowDialog blocks until MainForm closes, and only then is this form closed.
                Hide();
                new MainForm().ShowDialog();

                Close();
            }
            catch (Exception ex)
            {
                List<string> errorList = new List<string>
                {
                    "Unable to complete initial setup:",
                    ex.Message
                };
                InfoForm.ShowMultilineInfoBox(errorList, true);
                KeepFormVisible();
                // Clears whichever step status was showing when the exception was thrown.
                statusLabel.Text = string.Empty;
                Refresh();
            }
        }
        #endregion

        #region Helper Methods

        private void LoadDefaultSettings()
        {
            // SetNumber is 1-based and the list index is 0-based: SetNumber 2 selects index 1, the
            // item "2". The box starts disabled because the designer starts with the Domain button
            // checked.
            setNumberComboBox.SelectedIndex = ServiceSettings.SetNumber - 1;
            setNumberComboBox.Enabled = false;

            // The data source is bound first, so the stored frequency can then be selected from
            // that list.
            updateFrequencyComboBox.DataSource = ServiceSettings.AvailableUpdateFrequencies;
            updateFrequencyComboBox.SelectedItem = ServiceSettings.UpdateFrequency;
            
            Refresh();
        }

        private void ConfigureToolTips()
        {
            string credentialsToolTipMessage = "Please enter your credentials for www.changeip.com.";
            string typeToolTipMessage = "Please enter a specific domain or select\na set you would like to update.";
            string frequencyToolTipMessage = "Please select how often Homing Beacon will\nupdate your DNS records.";

            credHelpToolTip.SetToolTip(credHelpPictureBox, credentialsToolTipMessage);
            typeHelpToolTip.SetToolTip(typeHelpPictureBox, typeToolTipMessage);
            freqHelpToolTip.SetToolTip(freqHelpPictureBox, frequencyToolTipMessage);
        }

        private bool ValidateSettings(ref List<string> errorList)
        {
            bool validUsername = !string.IsNullOrEmpty(usernameTextBox.Text.Trim());
            bool validPassword = !string.IsNullOrEmpty(passwordTextBox.Text.Trim());
            // In set mode this field always passes, since the set comes from a drop-down list with
            // a fixed selection. Trim is used only for the check; the untrimmed Text is what later
            // gets stored.
            bool validUpdateType = hostnameRadioButton.Checked ? !string.IsNullOrEmpty(hostnameTextBox.Text.Trim()) : true;

            if (!validUsername) { errorList.Add(" - Username or Email"); }
            if (!validPassword) { errorList.Add(" - Password"); }
            if (!validUpdateType) { errorList.Add(" - Domain (or select a set to update)"); }

            return (validUsername && validPassword && validUpdateType);
        }

        private void KeepFormVisible()
        {
            startButton.Enabled = true;
            // Resetting DialogResult to None keeps the form from closing if it was shown modally.
            DialogResult = DialogResult.None;
            Cursor = Cursors.Default;
        }

        private void Sleep()
        {
            try
            {
                // Sleeps only for what remains of MaxWait since the last Timer.Restart: a step
                // that took 0.5 s sleeps 1.5 s, and one that took 3 s gives a negative diff and
                // does not sleep.
                TimeSpan diff = MaxWait - Timer.Elapsed;

                if (diff > TimeSpan.Zero)
                {
                    Thread.Sleep(diff);
                }
            }
            catch
            {
                // Falls back to a full two-second pause if the computation or sleep throws.
                Thread.Sleep(MaxWait);
            }
        }

        private void VerifyConnectivity()
        {
            statusLabel.Text = "Verifying connectivity...";
            Refresh();

            Timer.Restart();

            IPAddress = ServiceUtil.PerformDNSLookup();

            // The lookup reports failure by returning the UNKOWN marker instead of throwing, so
            // the marker is checked here.
            if (IPAddress == ServiceUtil.UNKOWN)
            {
                string message = "Internet connectivity was not detected.  This computer must have internet access to proceed.";
                throw new Exception(message);
            }

            // Stores the detected address as the last known IP before any update has run.
            ServiceSettings.LastIP = IPAddress;

            Sleep();
        }

        private void VerifySettingsLocation()
        {
            statusLabel.Text = "Verifying settings location...";
            Refresh();

            Timer.Restart();

            try
            {
                // An empty path and any exception from the lookup both end in the same reinstall
                // message below.
                if (string.IsNullOrEmpty(HomingBeacon.Util.HBUtil.GetInstallPath()))
                {
                    throw new NullReferenceException();
                }
            }
            catch
            {
                string message = "Unable to locate the User Settings location.  Please re-install this application.";
                throw new Exception(message);
            }

            Sleep();
        }

        private void VerifyCredentials()
        {
            statusLabel.Text = "Verifying credentials...";
            Refresh();

            Timer.Restart();

            try
            {
                ServiceSettings.Username = usernameTextBox.Text;

                // The password is copied one character at a time into a SecureString, because the
                // setting takes that type rather than a string.
                SecureString securePassword = new SecureString();

                string password = passwordTextBox.Text;

                foreach (char chr in password)
                {
                    securePassword.AppendChar(chr);
                }

                ServiceSettings.Password = securePassword;

                // The update reads the hostname or set from ServiceSettings too, so the chosen one
                // is written first; otherwise the stored one would be updated.
                ServiceSettings.IsHostnameUpdate = hostnameRadioButton.Checked;

                if (hostnameRadioButton.Checked)
                {
                    ServiceSettings.Hostname = hostnameTextBox.Text;
                }
                else
                {
                    ServiceSettings.SetNumber = setNumberComboBox.SelectedIndex + 1;
                }

                string message = string.Empty;
                DNSUpdateResponses response = ServiceUtil.PerformDNSUpdate(ref message);

                // Only the two credential errors stop setup here; any other response, including a
                // failed update for another reason, lets the chain go on.
                if (response == DNSUpdateResponses.INVALID_USERNAME)
                {
                    message = "The username you have entered is invalid.  Please re-enter your username.";
                    throw new HomingBeacon.Util.Exceptions.ConfigurationException(message);
                }
                else if (response == DNSUpdateResponses.INVALID_PASSWORD)
                {
                    message = "The password you have entered is invalid.  Please re-enter your password.";
                    throw new HomingBeacon.Util.Exceptions.ConfigurationException(message);
                }
            }
            catch (HomingBeacon.Util.Exceptions.ConfigurationException confEx)
            {
                // Rethrown so its specific message reaches the user; the bare catch below would
                // otherwise replace it with the generic text.
                throw confEx;
            }
            catch
            {
                string message = "Unable to verify credentials.  Please re-enter them.";
                throw new Exception(message);
            }

            Sleep();
        }

        private void SaveUserSettings()
        {
            statusLabel.Text = "Saving settings...";
            Refresh();
            
            Timer.Restart();

            try
            {
                // Writes the same values VerifyCredentials already stored, then adds the frequency
                // and the configured flag.
                ServiceSettings.Username = usernameTextBox.Text;

                SecureString securePassword = new SecureString();

                string password = passwordTextBox.Text;

                foreach (char chr in password)
                {
                    securePassword.AppendChar(chr);
                }

                ServiceSettings.Password = securePassword;
                
                ServiceSettings.IsHostnameUpdate = hostnameRadioButton.Checked;

                if (hostnameRadioButton.Checked)
                {
                    ServiceSettings.Hostname = hostnameTextBox.Text;
                }
                else
                {
                    ServiceSettings.SetNumber = setNumberComboBox.SelectedIndex + 1;
                }

                // A missing selection or an item that is not an int throws here, and the catch
                // below wraps it with the save message.
                ServiceSettings.UpdateFrequency = (int)updateFrequencyComboBox.SelectedItem;
                ServiceSettings.SettingsConfigured = true;
            }
            catch (Exception ex)
            {
                string message = string.Format("Unable to save your configured settings: {0}",
                                               ex.Message);
                throw new Exception(message);
            }

            Sleep();
        }

        private void StartBackgroundService()
        {
            statusLabel.Text = "Starting background service...";
            Refresh();

            Timer.Restart();

            backgroundService = new HBServiceController();

            // Fails early with a readable message when the service is missing, before trying to
            // start it.
            if (backgroundService.Status == HBServiceStatus.NotInstalled)
            {
                string messageText = "The Homing Beacon Background Service was not properly installed on this computer.";

                throw new NullReferenceException(messageText);
            }
            
            backgroundService.Start();
            // Blocks for up to ten seconds waiting for the service to report Running.
            backgroundService.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(10));

            Sleep();
        }

        private void PerformInitialUpdate()
        {
            statusLabel.Text = "Performing initial update...";
            Refresh();

            Timer.Restart();

            // When the service is not Running the update is skipped without a message, and setup
            // still goes on to MainForm.
            if (backgroundService.Status == HBServiceStatus.Running)
            {
                try
                {
                    string updateMessageText = string.Empty;
                    DNSUpdateResponses response = ServiceUtil.PerformDNSUpdate(ref updateMessageText);

                    // Failures here are shown but never thrown, so a bad first update does not
                    // undo setup; LastUpdate is set only when the response is OK.
                    if (response != DNSUpdateResponses.OK)
                    {
                        List<string> messageText = new List<string>
                        {
                            updateMessageText,
                            "Please re-configure your settings and perform a force update."
                        };
                        InfoForm.ShowMultilineInfoBox(messageText, true);
                    }
                    else
                    {
                        ServiceSettings.LastUpdate = DateTime.Now;
                    }
                }
                catch
                {
                    List<string> messageText = new List<string>
                    {
                        "An error occurred when attempting to perform the initial update.",
                        "Please re-configure your settings and perform a \"Force Update\"."
                    };
                    InfoForm.ShowMultilineInfoBox(messageText, true);
                }
            }

            Sleep();
        }
        #endregion
        
        #region Properties
        /// <summary>
        /// One Stopwatch shared by every step; each step restarts it so Sleep measures only that
        /// step.
        /// </summary>
        private Stopwatch Timer
        {
            get { return this.timer; }
        }

        private TimeSpan MaxWait
        {
            // Minimum time each step's status stays on screen.
            get { return TimeSpan.FromSeconds(2); }
        }
        #endregion
    }
}
