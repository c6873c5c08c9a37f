/*
 * Runs the built service as a separate mono-service process, and checks how ServiceSettings stores
 * its file. The periodic test seeds settings and empty logs, then starts the service against a
 * ProviderServer. It waits for the event log to show a successful update, stops the service with
 * the pid from the lock file, and then reads back the logs and settings.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using HomingBeacon.Service;
using HomingBeacon.Stubs;
using HomingBeacon.Util;
using Xunit;

namespace HomingBeacon.Tests
{
    public class ServiceTests
    {
        public ServiceTests()
        {
            Install.Ready();
        }

        /// <summary> The service, hosted by mono-service, updates the records after its first tick. </summary>
        [Fact]
        public void PeriodicUpdateRecordsTheNewAddress()
        {
            Install.Configure("home.example.test");
            ServiceSettings.UpdateFrequency = 1;
            ServiceSettings.UpdateNeeded = false;
            ServiceSettings.LastIP = "192.0.2.1";
            Install.WriteLog("HB_Event_Log.log");
            Install.WriteLog("IP_Change_Log.log");
            string lockFile = Path.Combine(Install.Dir, "service.lock");
            string ipLog = HBUtil.GetIPChangeLogFullPath();

            // -d sets the working directory, and -l names the lock file whose contents are later
            // passed to kill. MONO_PATH lets the service load its assemblies from Install.Folder.
            ProcessStartInfo info = new ProcessStartInfo("mono", string.Format("/usr/lib/mono/4.5/mono-service.exe -d:\"{0}\" -l:\"{1}\" \"{2}\"",
                Install.Dir, lockFile, Path.Combine(Install.Folder, "HomingBeaconService.exe"))) { UseShellExecute = false };
            info.EnvironmentVariables["MONO_PATH"] = Install.Folder;
            using (ProviderServer provider = Install.Provider())
            using (Process service = Process.Start(info))
            {
                Stopwatch waited = Stopwatch.StartNew();
                // Polls once a second for up to 100 seconds. On timeout the asserts below fail,
                // not the loop.
                while (File.ReadAllText(HBUtil.GetEventLogFullPath()).IndexOf("Successfully updated") < 0 && waited.Elapsed < TimeSpan.FromSeconds(100))
                    Thread.Sleep(1000);
                Install.Run("kill", File.ReadAllText(lockFile).Trim());
                service.WaitForExit(10000);
            }

            Assert.Equal("IP address change. New IP: 127.0.0.1", HBEvent.GetEvents(File.ReadAllLines(ipLog)).Single().Message);
            string[] events = HBEvent.GetEvents(HBUtil.GetLinesFromLog(HBUtil.GetEventLogFullPath())).Select(e => e.Message).ToArray();
            // Events are listed newest first.
            Assert.Equal(new[] { "Background service stopped.  No DNS update attempts will be made.", "Successfully updated hostname home.example.test.", "Background service started." }, events);
            Assert.Equal("127.0.0.1", ServiceSettings.LastIP);
        }

        [Fact]
        public void SavedSettingsAreNotPlainTextAndReadBack()
        {
            ServiceSettings.Hostname = "private-host.example.test";

            // Reads the raw file: it must contain an encrypted CipherValue and not the hostname
            // text, yet the property still returns the stored value.
            string file = File.ReadAllText(Install.SettingsFile);
            Assert.DoesNotContain("private-host", file);
            Assert.Contains("<CipherValue>", file);
            Assert.Equal("private-host.example.test", ServiceSettings.Hostname);
        }
    }
}
