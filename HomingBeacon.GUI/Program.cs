using System;
using System.Windows.Forms;
using HomingBeacon.GUI.Forms;
using HomingBeacon.Service;

namespace HomingBeacon.GUI
{
    static class Program
    {
        /// <summary> Opens the main window once settings are configured, else the first-run setup. </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(ServiceSettings.SettingsConfigured ? (Form)new MainForm() : new WelcomeForm());
        }
    }
}
