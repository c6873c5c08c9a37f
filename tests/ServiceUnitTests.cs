/*
 * Calls the service classes in process: TraceManager's event log and counters, HBService's
 * handlers, ServiceSettings' range checks, and ServiceUtil.PerformDNSUpdate's handling of provider
 * answers. HBService's handlers are not public, so one test invokes them by name through
 * reflection in start, pause, command, tick and stop order. Install.AnswerOnce sets up a single
 * reply and returns a function that gives the query the update sent.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using HomingBeacon.Service;
using HomingBeacon.Stubs;
using HomingBeacon.Util;
using Xunit;

namespace HomingBeacon.Tests
{
    public class ServiceUnitTests
    {
        public ServiceUnitTests()
        {
            Install.Ready();
        }

        [Fact]
        public void EventLogKeepsNewestFirstAndAtMost500Lines()
        {
            // Starts with 520 old lines. The new line goes to the top and old 0 through 498 fill
            // the other 499 places, so old 499 through 519 are dropped.
            Install.WriteLog("HB_Event_Log.log", Enumerable.Range(0, 520).Select(i => "INFO|1/1/2026 10:00|old " + i).ToArray());

            new TraceManager(TraceNames.SERVICE).TraceInfo("Test", "newest", true);

            string[] lines = File.ReadAllLines(HBUtil.GetEventLogFullPath());
            Assert.Equal(500, lines.Length);
            Assert.EndsWith("|newest", lines[0]);
            Assert.Equal("INFO|1/1/2026 10:00|old 498", lines[499]);
        }

        [Fact]
        public void WarningsAndErrorsCountUntilTheLogIsCleared()
        {
            TraceManager tm = new TraceManager(TraceNames.SERVICE);
            tm.ClearLog(LogFileTypes.EVENT_LOG);

            // Only the calls ending in true write the log and raise the counters. The third call
            // has no flag, which is why each count is 1 and the log holds 2 lines.
            tm.TraceWarning("Test", HBWarningCodes.GEN_WARN, "a warning", true);
            tm.TraceError("Test", HBErrorCodes.GEN_ERROR, "an error", true);
            tm.TraceError("Test", HBErrorCodes.GEN_ERROR, "traced only");
            Assert.Equal(1, ServiceSettings.NewWarningCount);
            Assert.Equal(1, ServiceSettings.NewErrorCount);
            Assert.Equal(2, File.ReadAllLines(HBUtil.GetEventLogFullPath()).Length);

            // ClearLog empties the file and resets both counters.
            tm.ClearLog(LogFileTypes.EVENT_LOG);
            Assert.Empty(File.ReadAllLines(HBUtil.GetEventLogFullPath()));
            Assert.Equal(0, ServiceSettings.NewWarningCount);
            Assert.Equal(0, ServiceSettings.NewErrorCount);
        }

        [Fact]
        public void CompletionWithANullResultIsTraced()
        {
            // Passes as long as a null result throws nothing.
            new TraceManager(TraceNames.SERVICE).TraceMethodComplete("Test", null);
        }

        /// <summary> A forced update runs while the service is paused, and the timer's ticks stay idle after it. </summary>
        [Fact]
        public void ForceUpdateWhilePausedKeepsTheTimedUpdatesPaused()
        {
            Install.Configure("home.example.test");
            HBService service = new HBService();
            // Invokes a non-public instance method by name. Parameterless handlers are called with
            // null arguments.
            Action<string, object[]> call = (name, args) => typeof(HBService).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, args);
            Install.WriteLog("HB_Event_Log.log");
            using (ProviderServer provider = Install.Provider())
            {
                call("OnStart", new object[] { new string[0] });
                call("OnPause", null);
                // The forced update runs despite the pause, and the tick after it writes nothing,
                // so the log holds exactly four events, newest first.
                call("OnCustomCommand", new object[] { ServiceCommandCodes.FORCE_UPDATE });
                call("OnTimedEvent", new object[] { null, null });
                call("OnStop", null);
            }

            string[] events = HBEvent.GetEvents(HBUtil.GetLinesFromLog(HBUtil.GetEventLogFullPath())).Select(e => e.Message).ToArray();
            Assert.Equal(new[] { "Background service stopped.  No DNS update attempts will be made.", "Successfully updated hostname home.example.test.",
                "Background service paused.  No DNS update attempts will be made.", "Background service started." }, events);
        }

        [Theory]
        [InlineData(15, 15)]
        [InlineData(10, 5)]
        public void UpdateFrequencyFallsBackToFive(int stored, int read)
        {
            ServiceSettings.UpdateFrequency = stored;
            Assert.Equal(read, ServiceSettings.UpdateFrequency);
        }

        [Theory]
        [InlineData(2, 2)]
        [InlineData(3, 1)]
        public void SetNumberIsOneOrTwo(int stored, int read)
        {
            ServiceSettings.SetNumber = stored;
            Assert.Equal(read, ServiceSettings.SetNumber);
        }

        [Fact]
        public void EmptyCredentialsOfConfiguredSettingsReadAsErrors()
        {
            // Once settings are marked configured, an empty username reads as UNKOWN and an empty
            // password reads as null.
            ServiceSettings.SettingsConfigured = true;
            ServiceSettings.Username = string.Empty;
            ServiceSettings.Password = new SecureString();

            Assert.Equal(ServiceSettings.UNKOWN, ServiceSettings.Username);
            Assert.Null(ServiceSettings.Password);
        }

        [Theory]
        [InlineData(401, DNSUpdateResponses.INVALID_PASSWORD, "Invalid password provided")]
        [InlineData(402, DNSUpdateResponses.INVALID_SUBSCRIPTION, "Premium DDNS is required for the provided hostname")]
        [InlineData(422, DNSUpdateResponses.INVALID_HOSTNAME, "Invalid hostname provided or update set provided has no records")]
        [InlineData(500, DNSUpdateResponses.INVALID_USERNAME, "Invalid username provided")]
        [InlineData(502, DNSUpdateResponses.INVALID_IP, "Unable to resolve IP address")]
        [InlineData(503, DNSUpdateResponses.BLACKLISTED, "Too many updates have been performed.")]
        [InlineData(504, DNSUpdateResponses.BLACKLISTED, "ChangeIP.com is currently in maintenance mode")]
        [InlineData(418, DNSUpdateResponses.GEN_ERROR, "A system error at ChangeIP.com occurred")]
        public void UpdateMapsEachHttpStatus(int status, DNSUpdateResponses response, string message)
        {
            Install.Configure("home.example.test");
            Func<string> request = Install.AnswerOnce(status, string.Empty);
            string log = string.Empty;

            Assert.Equal(response, ServiceUtil.PerformDNSUpdate(ref log));
            request();
            Assert.StartsWith("DNS update failure: " + message, log);
        }

        [Fact]
        public void UpdateBySetSendsItsNumberAndNoRecordsIsAnInvalidHostname()
        {
            Install.Configure("home.example.test");
            ServiceSettings.IsHostnameUpdate = false;
            ServiceSettings.SetNumber = 2;
            // A 200 reply that selects 0 records still counts as INVALID_HOSTNAME. Set 2 is sent
            // as hostname=*2.
            Func<string> request = Install.AnswerOnce(200, "<DNSUpdate><RecordsSelected>0</RecordsSelected></DNSUpdate>");
            string log = string.Empty;

            Assert.Equal(DNSUpdateResponses.INVALID_HOSTNAME, ServiceUtil.PerformDNSUpdate(ref log));
            Assert.StartsWith("?hostname=*2&", request());
        }
    }
}
