using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Security;
using System.Windows.Forms;
using HomingBeacon.GUI.Forms;
using HomingBeacon.Service;
using HomingBeacon.Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HomingBeacon.Tests
{
    /// <summary>
    /// One temp install folder for the whole run, laid out by stubs/install.sh; the working
    /// directory stands in for Program Files, as it does when the programs run under Mono.
    /// </summary>
    public static class Install
    {
        public const int Port = 18245;
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "hb-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string Folder = Path.Combine(Dir, "TalmeNix.com\\Homing Beacon");
        public static readonly string SettingsFile = Path.Combine(Folder, "HomingBeaconGUI.exe.config");

        static Install()
        {
            Directory.CreateDirectory(Dir);
            Run("bash", string.Format("\"{0}/stubs/install.sh\" \"{1}\" {2}", Root, Dir, Port));
            Environment.CurrentDirectory = Dir;
            // Mono's settings provider reads the entry program's .config, not the test's, so the
            // provider addresses are pointed at the stand-in here.
            Type settings = typeof(HomingBeacon.Service.ServiceUtil).Assembly.GetType("HomingBeacon.Service.Properties.Settings");
            System.Configuration.ApplicationSettingsBase values = (System.Configuration.ApplicationSettingsBase)settings.GetProperty("Default").GetValue(null);
            values["DNSLookupURI"] = string.Format("http://127.0.0.1:{0}/", Port);
            values["DNSUpdateURI"] = string.Format("http://127.0.0.1:{0}/nic/update?hostname={{0}}&system={{1}}&xml=1", Port);
        }

        /// <summary> Makes sure the install folder is the working directory before any settings are read. </summary>
        public static void Ready() { }

        public static string Run(string file, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary> The dynamic-DNS provider stand-in with the README's data file. </summary>
        public static ProviderServer Provider()
        {
            return new ProviderServer(Port, Path.Combine(Root, "stubs/DnsProvider/accounts.txt"));
        }

        /// <summary> Answers the next request on the provider's port with the given status and body; gives the request's query. </summary>
        public static Func<string> AnswerOnce(int status, string body)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", Port));
            listener.Start();
            string query = null;
            Thread thread = new Thread(() =>
            {
                HttpListenerContext context = listener.GetContext();
                query = context.Request.Url.Query;
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            });
            thread.Start();
            return () => { thread.Join(10000); listener.Close(); return query; };
        }

        /// <summary> Stores configured settings for the stand-in's account "demo". </summary>
        public static void Configure(string hostname)
        {
            ServiceSettings.SettingsConfigured = true;
            ServiceSettings.Username = "demo";
            SecureString password = new SecureString();
            foreach (char c in "demo-pass") password.AppendChar(c);
            ServiceSettings.Password = password;
            ServiceSettings.IsHostnameUpdate = true;
            ServiceSettings.Hostname = hostname;
            ServiceSettings.UpdateFrequency = 5;
        }

        /// <summary> Runs an action and gives the lines the provider stand-in printed meanwhile, one for each record it updated. </summary>
        public static string[] Updates(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter printed = new StringWriter();
            Console.SetOut(printed);
            try { action(); }
            finally { Console.SetOut(console); }
            return printed.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        public static void WriteLog(string name, params string[] lines)
        {
            File.WriteAllLines(Path.Combine(Folder, "Logs", name), lines);
        }
    }

    /// <summary> Drives the forms: reads private controls and closes the modal dialogs that open. </summary>
    public static class Ui
    {
        public static T Control<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Runs an action; each InfoForm that opens meanwhile is read and closed, and any other
        /// dialog is handed to onDialog, which must close it. Gives the InfoForms' texts.
        /// </summary>
        public static List<string> Run(Action action, Action<Form> onDialog = null)
        {
            List<string> texts = new List<string>();
            List<Form> seen = new List<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !seen.Contains(f)).ToList())
                {
                    seen.Add(form);
                    if (form is InfoForm)
                    {
                        texts.Add(Control<Label>(form, "messageLabel").Text);
                        form.Close();
                    }
                    else
                    {
                        onDialog(form);
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        public static void Click(Form form, string buttonName)
        {
            Control<Button>(form, buttonName).PerformClick();
        }
    }
}
