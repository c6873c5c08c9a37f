/*
 * Loads the stored account settings into the dialog's controls when the form loads. When the form
 * is shown, it warns if a configured username or password did not come through. Save checks that
 * the fields are filled in, then runs a trial DNS update with the entered credentials. Only after
 * that does it write the values to ServiceSettings, pausing the background service around the
 * write if it was running. The form has no border, so the mouse handlers on the title panel and
 * label move it by sharing the drag fields. KeepFormVisible is called on every path that must
 * leave the form open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Windows.Forms;
using HomingBeacon.Service;
using HomingBeacon.Util;
using static HomingBeacon.Util.Exceptions;

namespace HomingBeacon.GUI.Forms
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// Used only in saveButton_Click, to read the background service's status and to send it
        /// PAUSE and RESUME.
        /// </summary>
        private MainForm mainForm;

        private TraceManager tm = new TraceManager(TraceNames.GUI);

        /// <summary>
        /// Set by MouseDown and cleared by MouseUp; MouseMove moves the form only while it is true.
        /// </summary>
        private bool dragging;
        /// <summary>
        /// Screen position of the cursor when the drag started; each move is measured from here,
        /// not from the previous move.
        /// </summary>
        private Point dragCursorPoint;
        /// <summary>
        /// Form location when the drag started; the cursor's offset is added to this.
        /// </summary>
        private Point dragFormPoint;

        // CONSTRUCTORS
        public SettingsForm(MainForm mainForm)
        {
            // Must run first, because the handlers attached below refer to controls that
            // InitializeComponent creates.
            InitializeComponent();

            this.mainForm = mainForm;

            // Validation runs on Shown rather than Load because Load fills the controls through
            // LoadSettings, and the check reads those filled values.
            this.Shown += new EventHandler(SettingsForm_Shown);

            this.titlePanel.MouseDown += new MouseEventHandler(titlePanel_MouseDown);
            this.titlePanel.MouseMove += new MouseEventHandler(titlePanel_MouseMove);
            this.titlePanel.MouseUp += new MouseEventHandler(titlePanel_MouseUp);

            // The label is a child of titlePanel and receives its own mouse events, so it gets the
            // same handlers; otherwise a drag started on the title text would do nothing.
            this.titleLabel.MouseDown += new MouseEventHandler(titlePanel_MouseDown);
            this.titleLabel.MouseMove += new MouseEventHandler(titlePanel_MouseMove);
            this.titleLabel.MouseUp += new MouseEventHandler(titlePanel_MouseUp);
        }

        // EVENT HANDLERS
        private void SettingsForm_Load(object sender, EventArgs e)
        {
            LoadSettings();
        }

        private void SettingsForm_Shown(object sender, EventArgs e)
        {
            string methodName = ClassName + "." + MethodInfo.GetCurrentMethod().Name;
            tm.TraceMethodCall(methodName);

            tm.TraceInfo(methodName, "Validating the displayed user's configured settings.");

            // Skipped before the first save, when empty credential fields are expected and need no
            // warning.
            if (ServiceSettings.SettingsConfigured)
            {
                // Check if the configured username and password was properly loaded.
                StringBuilder error = new StringBuilder();
                bool hasUsername = !String.IsNullOrEmpty(this.usernameTextBox.Text.Trim());
                bool hasPassword = !String.IsNullOrEmpty(this.passwordTextBox.Text.Trim());
                
                // Picks one message by which values are missing; the combined case is tested first
                // so that the single-field branches only see exactly one missing value.
                if (!hasUsername && !hasPassword)
                {
                    error.Append("Unable to load your configured username and password.  Please re-enter them.");
                }
                else if (!hasUsername)
                {
                    error.Append("Unable to load your configured username.  Please re-enter it.");
                }
                else if (!hasPassword)
                {
                    error.Append("Unable to load your configured password.  Please re-enter it.");
                }

                if (!String.IsNullOrEmpty(error.ToString()))
                {
                    // Traces only the first sentence: "Unable to load your configured password.
                    // Please re-enter it." splits on '.' and gives "Unable to load your configured
                    // password", and the format puts the period back.
                    string traceMessage = String.Format("{0}.", error.ToString().Split('.')[0]);
                    tm.TraceWarning(methodName, HBWarningCodes.LOADCONFIG_WARN, traceMessage, true);
                    InfoForm.ShowInfoBox(error.ToString());
                }
                else
                {
                    tm.TraceInfo(methodName, "All configured settings validated and displayed.");
                }

                KeepFormVisible();
            }

            // Focus the username text box if a valid username has not yet been entered.
            if (String.IsNullOrEmpty(this.usernameTextBox.Text.Trim()))
            {
                this.usernameTextBox.Focus();
            }

            tm.TraceMethodComplete(methodName);
        }

        private void hostnameRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when this button becomes checked; the event raised for the button being
            // unchecked changes nothing, so the two handlers together switch which input is
            // enabled.
            if (this.hostnameRadioButton.Checked)
            {
                this.hostnameTextBox.Enabled = true;
                this.hostnameTextBox.Focus();
                this.setNumberComboBox.Enabled = false;
            }
            this.Refresh();
        }

        private void setNumberRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of hostnameRadioButton_CheckedChanged; the combo box receives no focus here.
            if (this.setNumberRadioButton.Checked)
            {
                this.hostnameTextBox.Enabled = false;
                this.setNumberComboBox.Enabled = true;
            }
            this.Refresh();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            string methodName = ClassName + "." + MethodInfo.GetCurrentMethod().Name;
            tm.TraceMethodCall(methodName);

            tm.TraceInfo(methodName, "Saving the user's configured settings.");

            // Reset by KeepFormVisible on every path that leaves the form open; on success the
            // form closes instead.
            this.Cursor = Cursors.WaitCursor;

            List<string> errorList = new List<string>();

            // Validate the settings before saving.
            if (!ValidateSettings(ref errorList))
            {
                tm.TraceInfo(methodName, "Invalid settings entered.");
                string errorMessage = "Invalid settings were detected.  Please enter values for the following:";
                // With one missing field the wording becomes singular; the header is inserted at
                // index 0 so it appears above the " - " entries.
                if (errorList.Count == 1)
                {
                    errorMessage = "An invalid setting was detected.  Please enter a value for the following:";
                }
                errorList.Insert(0, errorMessage);
                InfoForm.ShowMultilineInfoBox(errorList, true);
                KeepFormVisible();
                tm.TraceMethodComplete(methodName);
                return;
            }

            // Validate the credentials before saving.
            string message = String.Empty;
            // This performs a live update against the service, so it only runs after the fields
            // are known to be non-empty.
            if (!ValidateCrendentials(ref message))
            {
                tm.TraceInfo(methodName, "Invalid crendentials entered.");
                InfoForm.ShowInfoBox(message);

                // The message comes back as one of two fixed texts from ValidateCrendentials. A
                // rejected username clears both fields, because the password belongs to that
                // username; a rejected password clears only the password.
                if (message.Contains("username"))
                {
                    this.usernameTextBox.Text = String.Empty;
                    this.passwordTextBox.Text = String.Empty;
                    this.usernameTextBox.Focus();
                }
                else if (message.Contains("password"))
                {
                    this.passwordTextBox.Text = String.Empty;
                    this.passwordTextBox.Focus();
                }

                KeepFormVisible();
                tm.TraceMethodComplete(methodName);
                return;
            }

            // Save and configure the settings.
            try
            {
                // The PAUSE command holds the timed updates only; the service's status stays
                // Running, so whether it was sent here decides the RESUME below.
                bool pauseSent = mainForm.BackgroundService.Status == HBServiceStatus.Running;
                // Decided once here and reused below, so RESUME is sent only if this method sent
                // PAUSE.
                if (pauseSent)
                {
                    mainForm.BackgroundService.ExecuteCommand(ServiceCommandCodes.PAUSE);
                }

                ServiceSettings.Username = this.usernameTextBox.Text;
                
                // Copies the password into a SecureString one character at a time.
                SecureString password = new SecureString();
                string tempPassword = this.passwordTextBox.Text;
                for (int i = 0; i < tempPassword.Length; i++)
                {
                    char currChar = tempPassword[i];
                    password.AppendChar(currChar);
                }
                ServiceSettings.Password = password;
                
                // Only the value for the selected mode is written; the other mode's stored value
                // is left as it was.
                ServiceSettings.IsHostnameUpdate = this.hostnameRadioButton.Checked;
                if (this.hostnameRadioButton.Checked)
                {
                    ServiceSettings.Hostname = this.hostnameTextBox.Text;
                }
                else
                {
                    // Maps the list position to a set number: index 0 gives set 1, index 1 gives
                    // set 2.
                    ServiceSettings.SetNumber = this.setNumberComboBox.SelectedIndex + 1;
                }
                
                // The items come from AvailableUpdateFrequencies in LoadSettings; the unboxing
                // cast needs them to be int values.
                ServiceSettings.UpdateFrequency = (int)this.updateFrequencyComboBox.SelectedItem;
                // Once true, later openings run the credential check in SettingsForm_Shown.
                ServiceSettings.SettingsConfigured = true;

                // Resumes the updates paused above; a service that was already paused stays
                // paused.
                if (pauseSent)
                {
                    mainForm.BackgroundService.ExecuteCommand(ServiceCommandCodes.RESUME);
                }
                
                tm.TraceInfo(methodName, "Settings saved.", true);
                // Reached only when every step above succeeded; failures caught below keep the
                // form open.
                this.Close();
            }
            catch (HBException hbe)
            {
                tm.TraceWarning(methodName, HBWarningCodes.LOADCONFIG_WARN, hbe.Message, true);
                var finalErrorText = String.Concat("Unable to save your configured settings: ",hbe.Message);
                InfoForm.ShowErrorBox(finalErrorText, hbe.ErrorCode);
                KeepFormVisible();
            }

            tm.TraceMethodComplete(methodName);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Captures both start points so MouseMove can compute an absolute position rather than add
        /// up small deltas.
        /// </summary>
        private void titlePanel_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = true;
            dragCursorPoint = Cursor.Position;
            dragFormPoint = this.Location;
        }

        private void titlePanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                // Example: the drag starts with the cursor at (500,300) and the form at (400,280);
                // the cursor moves to (520,310), giving diff (20,10), so the form moves to
                // (420,290).
                Point diff = Point.Subtract(Cursor.Position, new Size(dragCursorPoint));
                this.Location = Point.Add(dragFormPoint, new Size(diff));
            }
        }

        private void titlePanel_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
        }

        // HELPERS
        private string ClassName 
        {
            // GetCurrentMethod here is the property getter, so DeclaringType is SettingsForm and
            // the trace names get that class name as their prefix.
            get { return MethodBase.GetCurrentMethod().DeclaringType.Name; }
        }

        private void LoadSettings()
        {
            string methodName = ClassName + "." + MethodInfo.GetCurrentMethod().Name;
            tm.TraceMethodCall(methodName);

            tm.TraceInfo(methodName, "Loading the user's configured settings.");

            // Username holds the UNKOWN marker when none has been stored; it is matched
            // case-insensitively and shown as an empty box.
            if (ServiceSettings.Username.Equals(ServiceSettings.UNKOWN, 
                                                StringComparison.InvariantCultureIgnoreCase))
            {
                this.usernameTextBox.Text = String.Empty;
            }
            else
            {
                this.usernameTextBox.Text = ServiceSettings.Username;
            }

            if (ServiceSettings.Password == null || ServiceSettings.Password.Length == 0)
            {
                this.passwordTextBox.Text = String.Empty;
            }
            else
            {
                IntPtr valuePtr = IntPtr.Zero;
                try
                {
                    // The SecureString is copied into an unmanaged Unicode buffer and read back as
                    // a string. The finally block zeroes and frees the buffer even if reading
                    // fails, and the catch shows an empty box.
                    valuePtr = Marshal.SecureStringToGlobalAllocUnicode(ServiceSettings.Password);
                    this.passwordTextBox.Text = Marshal.PtrToStringUni(valuePtr);
                }
                catch
                {
                    this.passwordTextBox.Text = String.Empty;
                }
                finally
                {
                    Marshal.ZeroFreeGlobalAllocUnicode(valuePtr);
                }
            }

            this.hostnameTextBox.Text = ServiceSettings.Hostname;

            // The reverse of the mapping in saveButton_Click: set 1 selects index 0 and set 2
            // selects index 1.
            this.setNumberComboBox.SelectedIndex = ServiceSettings.SetNumber - 1;

            if (ServiceSettings.IsHostnameUpdate)
            {
                // Setting Checked raises the CheckedChanged handlers. Both buttons and both
                // Enabled flags are still set explicitly, so the controls agree with the stored
                // mode.
                this.hostnameRadioButton.Checked = true;
                this.hostnameTextBox.Enabled = true;
                this.setNumberRadioButton.Checked = false;
                this.setNumberComboBox.Enabled = false;
            }
            else
            {
                this.setNumberRadioButton.Checked = true;
                this.setNumberComboBox.Enabled = true;
                this.hostnameRadioButton.Checked = false;
                this.hostnameTextBox.Enabled = false;
            }

            // The list is bound before SelectedItem is assigned, because the stored frequency can
            // only be selected once it is among the items.
            this.updateFrequencyComboBox.DataSource = ServiceSettings.AvailableUpdateFrequencies;
            this.updateFrequencyComboBox.SelectedItem = ServiceSettings.UpdateFrequency;

            this.Refresh();

            tm.TraceMethodComplete(methodName);
        }

        private bool ValidateSettings(ref List<string> errorList)
        {
            string methodName = ClassName + "." + MethodInfo.GetCurrentMethod().Name;
            tm.TraceMethodCall(methodName);

            tm.TraceInfo(methodName, "Validating the entered settings.");

            bool validUsername = !String.IsNullOrEmpty(this.usernameTextBox.Text.Trim());
            bool validPassword = !String.IsNullOrEmpty(this.passwordTextBox.Text.Trim());
            // A hostname is required only in Domain mode; Set mode always passes because its combo
            // box is a drop-down list.
            bool validHostname = this.hostnameRadioButton.Checked ? !String.IsNullOrEmpty(this.hostnameTextBox.Text.Trim()) : true;

            // Every check appends its entry before the method returns, so the dialog lists all
            // missing fields at once, not just the first.
            if (!validUsername)
            {
                errorList.Add(" - Username or Email");
            }

            if (!validPassword)
            {
                errorList.Add(" - Password");
            }

            if (!validHostname)
            {
                errorList.Add(" - Domain (or select a set to update)");
            }

            tm.TraceMethodComplete(methodName);

            return validUsername && validPassword && validHostname;
        }

        private bool ValidateCrendentials(ref string errorMessage)
        {
            bool validCredentials = true;

            // The trial update takes no credentials or hostname as arguments, so the entered ones
            // are stored in ServiceSettings before the call. The stored ones are put back if the
            // credentials are rejected, since the running service uses them.
            string previousUsername = ServiceSettings.Username;
            SecureString previousPassword = ServiceSettings.Password;
            bool previousIsHostnameUpdate = ServiceSettings.IsHostnameUpdate;
            string previousHostname = ServiceSettings.Hostname;
            int previousSetNumber = ServiceSettings.SetNumber;

            ServiceSettings.Username = this.usernameTextBox.Text;
            
            SecureString tempPassword = new SecureString();
            foreach (var c in this.passwordTextBox.Text)
            {
                tempPassword.AppendChar(c);
            }

            ServiceSettings.Password = tempPassword;

            ServiceSettings.IsHostnameUpdate = this.hostnameRadioButton.Checked;
            if (this.hostnameRadioButton.Checked)
            {
                ServiceSettings.Hostname = this.hostnameTextBox.Text;
            }
            else
            {
                ServiceSettings.SetNumber = this.setNumberComboBox.SelectedIndex + 1;
            }

            DNSUpdateResponses updateResponse;
            // PerformDNSUpdate reads the values just stored in ServiceSettings. Only
            // INVALID_USERNAME and INVALID_PASSWORD count as a rejection; any other response
            // leaves validCredentials true, and errorMessage keeps whatever the call wrote into
            // it.
            updateResponse = ServiceUtil.PerformDNSUpdate(ref errorMessage);
            if (updateResponse == DNSUpdateResponses.INVALID_USERNAME)
            {
                validCredentials = false;
                // These fixed texts contain "username" or "password", and saveButton_Click checks
                // for those words to decide which fields to clear.
                errorMessage = "The username you have entered is invalid.  Please re-enter your username.";
            }
            else if (updateResponse == DNSUpdateResponses.INVALID_PASSWORD)
            {
                validCredentials = false;
                errorMessage = "The password you have entered is invalid.  Please re-enter your password.";
            }

            if (!validCredentials)
            {
                // A stored password that could not be read is null; it is put back as empty.
                ServiceSettings.Username = previousUsername;
                ServiceSettings.Password = previousPassword ?? new SecureString();
                ServiceSettings.IsHostnameUpdate = previousIsHostnameUpdate;
                ServiceSettings.Hostname = previousHostname;
                ServiceSettings.SetNumber = previousSetNumber;
            }

            return validCredentials;
        }

        private void KeepFormVisible()
        {
            // Setting None stops a modal ShowDialog from returning, so the dialog stays open for
            // correction; the cursor is also restored from the wait cursor set during save.
            this.DialogResult = DialogResult.None;
            this.Cursor = Cursors.Default;
        }
    }
}
