/*
 * Drives the beacon's windows against a ProviderServer on loopback and checks both what the user
 * sees and what ends up in the static ServiceSettings. Each test sets the settings it depends on,
 * because ServiceSettings carries values from one test into the next. Controls are reached by
 * their designer names through Ui.Control. Clicks that can open message boxes or dialogs go
 * through Ui.Run, whose returned list holds the box texts. Install.Updates wraps an action and
 * returns lines in the provider's "Updated ..." console format, so a test can tell which DNS
 * records a click changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using HomingBeacon.GUI.Forms;
using HomingBeacon.Service;
using HomingBeacon.Stubs;
using Xunit;

namespace HomingBeacon.Tests
{
    public class FormTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Install.Ready() runs before each one.
        /// </summary>
        public FormTests()
        {
            Install.Ready();
        }

        /// <summary>
        /// Each row stops at a different step. An empty username fails validation before any
        /// request is sent. The right password passes the provider check, which updates one record,
        /// and the settings are saved; the form then reports the missing service. Set 2 selects
        /// records by set instead of by hostname. A wrong password gets a 401 and the
        /// invalid-password text.
        /// </summary>
        [Theory]
        [InlineData("", "demo-pass", 0, "An invalid setting was detected.  Please enter a value for the following:\r\n\r\n - Username or Email", null)]
        [InlineData("demo", "demo-pass", 0, "The Homing Beacon Background Service was not properly installed on this computer.", "home.example.test (set 1)")]
        [InlineData("demo", "demo-pass", 2, "The Homing Beacon Background Service was not properly installed on this computer.", "cabin.example.test (set 2)")]
        [InlineData("demo", "wrong", 0, "The password you have entered is invalid.  Please re-enter your password.", null)]
        public void FirstRunSetup(string username, string password, int set, string expected, string updated)
        {
            // Other tests leave a configured account behind. Resetting Hostname to empty with
            // IsHostnameUpdate true is why the empty-username row expects an empty update target.
            ServiceSettings.SettingsConfigured = false;
            ServiceSettings.Username = string.Empty;
            ServiceSettings.IsHostnameUpdate = true;
            ServiceSettings.Hostname = string.Empty;

            List<string> boxes = null;
            string[] updates;
            using (ProviderServer provider = Install.Provider())
            using (WelcomeForm form = new WelcomeForm())
            {
                form.Show();
                Ui.Control<TextBox>(form, "usernameTextBox").Text = username;
                Ui.Control<TextBox>(form, "passwordTextBox").Text = password;
                Ui.Control<TextBox>(form, "hostnameTextBox").Text = "home.example.test";
                // The combo index is set - 1, so set 2 picks the second entry. The update then
                // goes out as "*2", which the stub matches as "*" + Set.
                if (set > 0)
                {
                    Ui.Control<RadioButton>(form, "setNumberRadioButton").Checked = true;
                    Ui.Control<ComboBox>(form, "setNumberComboBox").SelectedIndex = set - 1;
                }

                // Ui.Run is nested inside Install.Updates so that the provider lines from the
                // start click's credential check are captured. The boxes variable is assigned
                // inside the lambda.
                updates = Install.Updates(() => boxes = Ui.Run(() => Ui.Click(form, "startButton")));

                // The expected texts are written with "\r\n" and converted to Environment.NewLine
                // for the platform running the test. Assert.Single requires exactly one box.
                Assert.Contains(expected.Replace("\r\n", Environment.NewLine), Assert.Single(boxes));
            }
            // The credential check updates the chosen hostname or set, and nothing else.
            Assert.Equal(updated == null ? new string[0] : new[] { "Updated " + updated + " to 127.0.0.1 for demo (unknown)" }, updates);
            // Only runs that got past the credential check reach the service-install message, so
            // that text marks the rows where the settings must have been saved.
            bool saved = expected.Contains("not properly installed");
            Assert.Equal(saved, ServiceSettings.SettingsConfigured);
            // Expected targets: "" for the empty-username row, "*2" for the set-2 row, and
            // "home.example.test" otherwise. This includes the wrong-password row, which must also
            // keep Username "demo" although SettingsConfigured stays false.
            Assert.Equal(username == string.Empty ? string.Empty : set > 0 ? "*" + set : "home.example.test", ServiceUtil.GetHostnameForUpdate());
            Assert.Equal(username, ServiceSettings.Username);
        }

        [Fact]
        public void MainWindowShowsStatusAndLogs()
        {
            // The counters and logs are seeded before the form is created, so its first display
            // has to show them. Log lines take the form TYPE|date|message.
            Install.Configure("home.example.test");
            ServiceSettings.LastIP = "192.0.2.7";
            ServiceSettings.NewErrorCount = 2;
            Install.WriteLog("HB_Event_Log.log", "ERROR|12/1/2026 10:00|Update failed.", "INFO|12/1/2026 09:00|Background service started.");
            Install.WriteLog("IP_Change_Log.log", "IP_CHANGE|12/1/2026 10:00|IP address change. New IP: 192.0.2.7");

            using (MainForm form = new MainForm())
            {
                form.Show();
                ListView events = Ui.Control<ListView>(form, "eventListView");
                // Both event lines are listed in file order, with columns for type, date and
                // message.
                Assert.Equal(2, events.Items.Count);
                Assert.Equal(new[] { "ERROR", "12/1/2026 10:00", "Update failed." }, new[] { 0, 1, 2 }.Select(i => events.Items[0].SubItems[i].Text));
                Assert.Equal("IP address change. New IP: 192.0.2.7", Ui.Control<ListView>(form, "ipChangeListView").Items[0].SubItems[1].Text);
                Assert.Equal("Not installed", Ui.Control<Label>(form, "serviceStatusLabel").Text);
                Assert.Equal("192.0.2.7", Ui.Control<Label>(form, "lastIPLabel").Text);
                Assert.Equal("home.example.test", Ui.Control<Label>(form, "updateTargetLabel").Text);
                Assert.Equal("2", Ui.Control<Label>(form, "newErrorsLabel").Text);

                // With no service installed, the forced update shows exactly one box, and its text
                // must contain "1025".
                var boxes = Ui.Run(() => Ui.Click(form, "forceUpdateButton"));
                Assert.Contains("not properly installed", Assert.Single(boxes));
                Assert.Contains("1025", boxes[0]);

                // Clearing empties the list, resets NewErrorCount and refreshes the label at once.
                Ui.Click(form, "clearEventsButton");
                Assert.Empty(events.Items);
                Assert.Equal(0, ServiceSettings.NewErrorCount);
                Assert.Equal("0", Ui.Control<Label>(form, "newErrorsLabel").Text);
            }
        }

        [Fact]
        public void ClosingTipShowsOnFirstCloseOnly()
        {
            // The flag is enabled once before the loop. The first close shows one box and clears
            // the flag, so the second close shows none. Both closes only hide the form.
            ServiceSettings.ShowClosingTip = true;
            for (int close = 0; close < 2; close++)
            {
                using (MainForm form = new MainForm())
                {
                    form.Show();
                    var boxes = Ui.Run(() => Ui.Click(form, "closeButton"));
                    Assert.Equal(close == 0 ? 1 : 0, boxes.Count);
                    Assert.False(form.Visible);
                }
            }
            Assert.False(ServiceSettings.ShowClosingTip);
        }

        [Fact]
        public void AccountSettingsLoadAndSave()
        {
            // Install.Configure leaves the account that the settings window loads as
            // demo/demo-pass/home.example.test.
            Install.Configure("home.example.test");
            using (ProviderServer provider = Install.Provider())
            using (MainForm form = new MainForm())
            {
                form.Show();
                string loaded = null;
                List<string> boxes = null;
                // The second delegate receives the settings window opened by the click, so it
                // reads, edits and saves while the window is open. Saving checks the account with
                // the provider, which updates office.example.test and not the old hostname.
                string[] updates = Install.Updates(() => boxes = Ui.Run(() => Ui.Click(form, "settingsButton"), settings =>
                {
                    loaded = Ui.Control<TextBox>(settings, "usernameTextBox").Text + "/" + Ui.Control<TextBox>(settings, "passwordTextBox").Text + "/" + Ui.Control<TextBox>(settings, "hostnameTextBox").Text;
                    Ui.Control<TextBox>(settings, "hostnameTextBox").Text = "office.example.test";
                    Ui.Control<ComboBox>(settings, "updateFrequencyComboBox").SelectedItem = 15;
                    Ui.Click(settings, "saveButton");
                }));

                // No boxes means the save went through silently. The new hostname and frequency
                // are stored, and the main window's label follows.
                Assert.Empty(boxes);
                Assert.Equal(new[] { "Updated office.example.test (set 1) to 127.0.0.1 for demo (unknown)" }, updates);
                Assert.Equal("demo/demo-pass/home.example.test", loaded);
                Assert.Equal("office.example.test", ServiceSettings.Hostname);
                Assert.Equal(15, ServiceSettings.UpdateFrequency);
                Assert.Equal("office.example.test", Ui.Control<Label>(form, "updateTargetLabel").Text);
            }
        }

        [Fact]
        public void AccountSettingsRejectWrongPassword()
        {
            Install.Configure("home.example.test");
            using (ProviderServer provider = Install.Provider())
            using (SettingsForm form = new SettingsForm(new MainForm()))
            {
                form.Show();
                Ui.Control<TextBox>(form, "passwordTextBox").Text = "wrong";
                Ui.Control<TextBox>(form, "hostnameTextBox").Text = "office.example.test";
                // A wrong password gives one message, clears the password box and keeps the window
                // open for another try.
                var boxes = Ui.Run(() => Ui.Click(form, "saveButton"));

                Assert.Equal("The password you have entered is invalid.  Please re-enter your password.", Assert.Single(boxes));
                Assert.Equal(string.Empty, Ui.Control<TextBox>(form, "passwordTextBox").Text);
                Assert.True(form.Visible);
            }
            // The rejected entries are not kept: the stored account is still the one the service uses.
            Assert.Equal("demo-pass", new NetworkCredential(string.Empty, ServiceSettings.Password).Password);
            Assert.Equal("home.example.test", ServiceSettings.Hostname);
        }
    }
}
