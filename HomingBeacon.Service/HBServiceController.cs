using System;
using System.ServiceProcess;
using HomingBeacon.Util;
using static HomingBeacon.Util.Exceptions;

namespace HomingBeacon.Service
{
    /// <summary> Codes for commands that can be given to the background service. </summary>
    public struct ServiceCommandCodes
    {
        /// <summary> The command to indicate the service should pause. </summary>
        public static readonly int PAUSE = 128;
        /// <summary> The command to indicate the service should resume. </summary>
        public static readonly int RESUME = 129;
        /// <summary> The command to indicate the force an update from the service. </summary>
        public static readonly int FORCE_UPDATE = 130;
    }

    /// <summary> Interacts with the background service on the machine. </summary>
    public class HBServiceController
    {
        #region Members
        private ServiceController backgroundService;
        private readonly string serviceName = "Homing Beacon Background Service";
        #endregion

        #region Constructor

        /// <summary> Creates a new instance of the <c>HBServiceController</c> class. </summary>
        public HBServiceController()
        {
            // Get the background service
            try
            {
                backgroundService = new ServiceController(serviceName);
                // Reading Status forces a query to the service control manager, which throws if no
                // service with this name is installed; the constructor alone does not check that.
                backgroundService.Status.ToString(); // determine if it exists
            }
            catch // the service doesn't exist
            {
                // A null controller means the service is not installed. Only GetCurrentStatus
                // checks for null; the other public methods use the controller directly, so
                // callers should check Status for NotInstalled first.
                backgroundService = null;
            }
        }
        
        #endregion

        #region Public Methods

        /// <summary> Starts the background service running on the machine. </summary>
        public void Start()
        {
            // ServiceController caches the status from its last query. Refreshing first lets Start
            // act on the service's current state rather than a stale one.
            backgroundService.Refresh();
            backgroundService.Start();
        }

        /// <summary> Pauses the background service running on the machine. </summary>
        public void Pause()
        {
            backgroundService.Refresh();
            backgroundService.Pause();
        }

        /// <summary> Resumes the background service running on the machine. </summary>
        public void Resume()
        {
            backgroundService.Refresh();
            backgroundService.Continue();
        }

        /// <summary> Stops the background service running on the machine. </summary>
        public void Stop()
        {
            backgroundService.Refresh();
            backgroundService.Stop();
        }

        /// <summary> Waits for the background service to reach a specific state or until a timeout is hit. Useful for waiting for an asynchronous service operation to finish. </summary>
        /// <param name="desiredStatus"> The status to wait for. </param>
        /// <param name="timeout"> The amount of time to wait for the status. </param>
        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            // Throws System.ServiceProcess.TimeoutException if the status is not reached within
            // the timeout.
            backgroundService.WaitForStatus(desiredStatus, timeout);
        }

        /// <summary> Sends a command to the background service. </summary>
        /// <param name="command"> The command code to send to the service.</param>
        /// <remarks> Existing Command Codes are defined in ServiceCommandCodes. </remarks>
        public void ExecuteCommand(int command)
        {
            try
            {
                backgroundService.Refresh();
                // Windows accepts custom command codes only in the range 128 to 255; the codes
                // this service understands are listed in ServiceCommandCodes.
                backgroundService.ExecuteCommand(command);
            }
            catch
            {
                // Services may throw an exception on command failure.  We are lenient about this and will hide the exception that is thrown.
                string errorMessage = "Unable to contact the background service.  Ensure it is running and restart the application.";
                // Any failure, whatever its cause, is reported as the same HBException with
                // SERVICE_ERROR, and the original exception's details are not passed on.
                throw new HBException(errorMessage) { ErrorCode = HBErrorCodes.SERVICE_ERROR };
            }
        }
        #endregion


        #region Public Properties
        /// <summary> Gets the current status of the background service. </summary>
        public HBServiceStatus Status
        {
            get { return GetCurrentStatus(); }
        }

        #endregion


        #region Private Methods

        /// <summary> Gets the current status of the background service. </summary>
        private HBServiceStatus GetCurrentStatus()
        {
            HBServiceStatus currentStatus = HBServiceStatus.Unknown;
            if (backgroundService == null)
                return HBServiceStatus.NotInstalled;

            backgroundService.Refresh();

            // Every state other than Running and Paused, including the pending states such as
            // StartPending and StopPending, is reported as Stopped.
            if (backgroundService.Status == ServiceControllerStatus.Running)
                currentStatus = HBServiceStatus.Running;
            else if (backgroundService.Status == ServiceControllerStatus.Paused)
                currentStatus = HBServiceStatus.Paused;
            else
                currentStatus = HBServiceStatus.Stopped;

            return currentStatus;
        }

        #endregion
    }
}
