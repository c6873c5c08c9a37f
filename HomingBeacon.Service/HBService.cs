using System;
using System.ServiceProcess;
using System.Timers;
using System.Reflection;
using System.Runtime.CompilerServices;
using HomingBeacon.Util;

namespace HomingBeacon.Service
{
    /// <summary>
    /// Background service for HomingBeacon
    /// </summary>
    public class HBService : ServiceBase
    {
        #region windows services structure
        private System.ComponentModel.IContainer components;
        private Timer serviceTimer;
        #endregion

        /// <summary>
        /// Main entry point for the service.
        /// </summary>
        /// <param name="args">Command line arguments.</param>
        public static void Main(string[] args)
        {
            // Run blocks until the service stops, while the service control manager drives the
            // OnStart, OnPause, OnContinue, OnCustomCommand and OnStop callbacks.
            ServiceBase.Run(new HBService());
        }
        #region trace manager set-up
        // initialize a TraceManager instance
        private TraceManager tm = new TraceManager(TraceNames.SERVICE);
        #endregion

        /// <summary>
        /// HomingBeacon service constructor.
        /// </summary>
        public HBService()
        {
            // Sets CanPauseAndContinue, without which OnPause and OnContinue are never called, and
            // a ServiceName that must match the one in ProjectInstaller.
            InitializeComponent();

            IsRunning = false;
        }

        /// <summary>
        /// On Start event handler. 
        /// 
        /// Initializes the service timer and sets the service settings.
        /// </summary>
        /// <param name="args"></param>
        protected override void OnStart(string[] args)
        {
            // get calling class and method names
            string callingMethod = String.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);

            // log service starting
            tm.TraceInfo(callingMethod, "Background service starting.", false);

            // initialize service timer
            serviceTimer = new Timer();
            // AutoReset makes Elapsed fire every interval instead of once.
            serviceTimer.AutoReset = true;
            // With no SynchronizingObject, Elapsed runs on a thread-pool thread, so OnTimedEvent
            // can run at the same time as a control callback.
            serviceTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);

            // we have what we need at this point for the application
            // to be able to function - as long as we remain compliant
            // with the service API
            if (ServiceSettings.SettingsConfigured)
            {
                // log service started
                tm.TraceInfo(callingMethod, "Background service started.", true);

                // set service sleep interval
                int updateFrequency = ServiceSettings.UpdateFrequency;
                // UpdateFrequency is in minutes, so 15 becomes 900000 ms. Interval must come out
                // greater than zero or the setter throws.
                serviceTimer.Interval = TimeSpan.FromMinutes(updateFrequency).TotalMilliseconds;

                // start the timer
                serviceTimer.Start();
            }
            // settings weren't configured
            else
            {
                // log a warning to notify user to configure settings
                string warning = "Background service started, but settings are not configured.  No DNS update attempts will be made.";
                tm.TraceWarning(callingMethod, HBWarningCodes.NOTCONFIG_WARN, warning, true);
            }

            // Set even when settings are not configured; then no timer was started, so this flag
            // alone triggers no update.
            IsRunning = true;
        }

        /// <summary>
        /// On Pause event handler.  Suspends DNS update attempts, but keeps
        /// the service running in a "paused" state.
        /// </summary>
        protected override void OnPause()
        {
            // get calling class and method names
            string callingMethod = String.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);

            // log warning about pausing the service
            string warning = "Background service paused.  No DNS update attempts will be made.";
            tm.TraceWarning(callingMethod, HBWarningCodes.SERVICE_PAUSED_WARN, warning, true);

            // The timer keeps ticking while paused; OnTimedEvent skips the update as long as this
            // is false.
            IsRunning = false;
        }

        /// <summary>
        /// On Continue event handler.  Resumes DNS update attempts.
        /// </summary>
        protected override void OnContinue()
        {
            // get calling class and method names
            string callingMethod = String.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);

            // log info about resuming the service
            string message = "Background service resumed.  DNS update attempts will resume.";
            tm.TraceInfo(callingMethod, message, true);

            // Unlike the RESUME custom command, this does not re-read UpdateFrequency.
            IsRunning = true;
        }

        /// <summary>
        /// On Custom Command event handler.  Executes an action based
        /// on the command received.
        /// </summary>
        /// <param name="command">Integer which corresponds to some action.</param>
        protected override void OnCustomCommand(int command)
        {
            // get calling class and method names
            string callingMethod = String.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);

            tm.TraceMethodCall(callingMethod);

            // Custom commands relayed by the service control manager lie in 128 to 255, so the
            // ServiceCommandCodes values must too. Any other code only writes the trace.
            if (command == ServiceCommandCodes.PAUSE)
            {
                // Same gate as OnPause, but the service stays in the running state and nothing is
                // logged.
                IsRunning = false;
            }
            else if (command == ServiceCommandCodes.RESUME)
            {
                int updateFrequency = ServiceSettings.UpdateFrequency;
                // Re-reads the setting so a changed frequency applies. Assigning Interval on an
                // enabled timer restarts its countdown.
                serviceTimer.Interval = TimeSpan.FromMinutes(updateFrequency).TotalMilliseconds;
                // OnStart leaves the timer stopped when the settings were not yet configured.
                serviceTimer.Start();

                IsRunning = true;
            }
            else if (command == ServiceCommandCodes.FORCE_UPDATE)
            {
                // since DNS could be slow to respond, IsRunning is false meanwhile
                // so that no timer tick starts an update; afterwards it is what it
                // was, so a paused service stays paused
                bool wasRunning = IsRunning;
                IsRunning = false;

                // Passing true skips both the UpdateNeeded check and the IP lookup and always
                // calls the provider.
                PerformDNSUpdate(true);

                IsRunning = wasRunning;
            }

            tm.TraceMethodComplete(callingMethod);
        }

        /// <summary>
        /// On Stop event handler.  Terminates service execution.
        /// </summary>
        protected override void OnStop()
        {
            // get calling class and method names
            string callingMethod = String.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);

            tm.TraceMethodCall(callingMethod);

            // Cleared before stopping the timer so that a tick already raised still skips the
            // update.
            IsRunning = false;

            // stop the timer
            serviceTimer.Stop();
            // OnStart builds a new timer every time, so this one is never reused.
            serviceTimer.Dispose();

            // log warning to let user know service has stopped
            tm.TraceWarning(callingMethod, HBWarningCodes.SERIVCE_STOPPED_WARN,
                "Background service stopped.  No DNS update attempts will be made.", true);

            tm.TraceMethodComplete(callingMethod);
        }

        /// <summary>
        /// Gets/sets whether the service is running, which will
        /// allow DNS update attempts to take place.
        /// </summary>
        private bool IsRunning { get; set; }

        /// <summary>
        /// Provides the name of this class for logging.
        /// </summary>
        private string ClassName
        {
            // GetCurrentMethod here is the getter, whose DeclaringType is HBService, so log names
            // read like "HBService.OnStart".
            get { return MethodBase.GetCurrentMethod().DeclaringType.Name; }
        }

        /// <summary>
        /// Whether an update should be performed.  
        /// 
        /// Calls the ServiceSettings class to determine.
        /// </summary>
        private bool UpdateNeeded
        {
            get
            {
                return ServiceSettings.UpdateNeeded;
            }
        }

        /// <summary>
        /// Whether the external IP of this machine has changed 
        /// since the last update.  
        /// 
        /// usually indicates an update needs to be performed, but is not used
        /// to drive the actual update process.
        /// 
        /// Calls a public DNS service to determine.
        /// </summary>
        private bool IPChanged
        {
            // In this accessor the logged method name is the getter's name, "get_IPChanged", not
            // "IPChanged".
            get
            {
                // get calling class and method names
                string callingMethod = 
                    String.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);

                // perform lookup to get last IP address
                string lastIP = ServiceSettings.LastIP;

                // perform lookup to get current IP
                string currIP = ServiceUtil.PerformDNSLookup();

                // Every read makes a network lookup. A lookup returning ServiceUtil.UNKOWN counts
                // as a change unless LastIP holds that same value.
                bool isChanged = !lastIP.Equals(currIP);

                if (isChanged)
                {
                    tm.TraceIPChange(callingMethod, currIP);
                }

                // LastIP is not updated here, so every tick that sees a differing address attempts
                // an update until one succeeds.
                return isChanged;
            }
        }

        /// <summary>
        /// The event handler which gets triggered each time the
        /// service timer has elapsed.
        /// </summary>
        /// <param name="source">N/A</param>
        /// <param name="e">N/A</param>
        private void OnTimedEvent(object source, ElapsedEventArgs e)
        {
            // get calling class and method names
            string callingMethod =
                String.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);
            
            tm.TraceMethodCall(callingMethod);

            // we don't want to perform DNS attempts if the timer is still
            // running, but the service has been paused; it means that setting
            // have changed, so it's best to break out of the service timer loop
            // in that case anyway
            if (IsRunning)
            {
                // Passing false lets UpdateNeeded and IPChanged decide whether the provider is
                // called.
                PerformDNSUpdate(false);
            }

            tm.TraceMethodComplete(callingMethod);
        }

        /// <summary>
        /// Executes a check of whether an update is needed and a DNS update request
        /// if necessary, and then writes results to the save file.
        /// </summary>
        /// <remarks> One call at a time: a tick already updating on a pool thread finishes before a forced update starts. </remarks>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void PerformDNSUpdate(bool forceUpdate)
        {
            // get calling class and method names
            string callingMethod =
                String.Format("{0}.{1}", ClassName, MethodBase.GetCurrentMethod().Name);

            tm.TraceMethodCall(callingMethod);

            tm.TraceInfo(callingMethod, "Determining if a DNS update is needed.", false);

            // initialize function output
            string output = String.Empty;

            // compare last IP vs. current IP
            if (forceUpdate || UpdateNeeded || IPChanged)
            {
                // The condition above short-circuits, so IPChanged and its lookup run only when
                // neither forceUpdate nor UpdateNeeded is true.
                if (forceUpdate)
                {
                    tm.TraceInfo(callingMethod, "Force update requested. Performing the update.", false);
                }
                else
                {
                    tm.TraceInfo(callingMethod, "Update needed. Performing the update.", false);
                }

                // perform update
                DNSUpdateResponses response = ServiceUtil.PerformDNSUpdate(ref output);

                // update was successful; change the last IP address
                if (response == DNSUpdateResponses.OK)
                {
                    // get the IP address that we successfully just updated
                    string newIP = ServiceUtil.PerformDNSLookup();

                    // A second lookup supplies the stored address; an UNKOWN result leaves the
                    // previous LastIP in place, while LastUpdate and UpdateNeeded are still
                    // written.
                    if (!newIP.Equals(ServiceUtil.UNKOWN))
                    {
                        ServiceSettings.LastIP = newIP;
                    }
                    
                    // update off the last update date
                    ServiceSettings.LastUpdate = DateTime.Now;

                    // set a flag that our last update was successful
                    ServiceSettings.UpdateNeeded = false;

                    tm.TraceInfo(callingMethod, output, true);
                }
                // update was not successful, log error and try to perform update
                // again upon next service iteration
                else
                {
                    // set a flag that update failed - no negative results in DNS
                    // *yet* - but the service failed to contact the provider or 
                    // the provider indicated failure
                    ServiceSettings.UpdateNeeded = true;

                    // With UpdateNeeded set, the next tick calls the provider again without first
                    // checking the IP.
                    tm.TraceError(callingMethod, HBErrorCodes.GEN_ERROR, output, true);
                }
            }
            // neither update condition was met; no need to update
            else
            {
                // Reached only when not forced, no earlier failure is pending, and the lookup
                // matched LastIP.
                output = "DNS lookup performed.  IP address has not changed; no update needed.";

                tm.TraceInfo(callingMethod, output, true);
            }

            tm.TraceMethodComplete(callingMethod);
        }
        #region windows services code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            CanPauseAndContinue = true;
            CanShutdown = true;
            ServiceName = "Homing Beacon Background Service";
        }
        #endregion
    }
}
