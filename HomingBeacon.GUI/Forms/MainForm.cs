/*
 * Shows the background service's status, the stored settings and the event and IP-change logs in a
 * window that is dragged by its title panel, and turns button clicks into service commands or log
 * clears. Commands go through RunServiceCommand and clears through ClearLog; both trace the call,
 * show any caught exception in an InfoForm error box instead of throwing, and then call
 * LoadDisplay so the labels and lists show the new state. The three title mouse handlers share the
 * dragging flag and the two anchor points, which MouseDown sets and MouseMove reads.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using HomingBeacon.Service;
using HomingBeacon.Util;
using static HomingBeacon.Util.Exceptions;

namespace HomingBeacon.GUI.Forms
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Tracer shared by the helpers: each helper traces its start and end under a
        /// "MainForm.Method" name, and errors are traced with their code.
        /// </summary>
        private TraceManager tm = new TraceManager(TraceNames.GUI);

        /// <summary>
        /// Set by MouseDown and cleared by MouseUp; MouseMove moves the form only while it is true.
        /// </summary>
        private bool dragging;
        private Point dragCursorPoint;
        private Point dragFormPoint;

        public MainForm()
        {
            InitializeComponent();

            // Set here, before Load fires, because MainForm_Load's LoadDisplay and each button
            // handler read its Status.
            this.BackgroundService = new HBServiceController();

            this.titlePanel.MouseDown += new MouseEventHandler(titlePanel_MouseDown);
            this.titlePanel.MouseMove += new MouseEventHandler(titlePanel_MouseMove);
            this.titlePanel.MouseUp += new MouseEventHandler(titlePanel_MouseUp);

            // The label gets the same handlers because a press on the title text goes to the
            // label, not to the panel beneath it.
            this.titleLabel.MouseDown += new MouseEventHandler(titlePanel_MouseDown);
            this.titleLabel.MouseMove += new MouseEventHandler(titlePanel_MouseMove);
            this.titleLabel.MouseUp += new MouseEventHandler(titlePanel_MouseUp);
        }

        /// <summary> Gets the controller of the background service, which SettingsForm pauses and resumes. </summary>
        public HBServiceController BackgroundService { get; private set; }

        // EVENT HANDLERS
        private void MainForm_Load(object sender, EventArgs e)
        {
            LoadDisplay();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // The tip is shown on the first close only.
            if (ServiceSettings.ShowClosingTip)
            {
                InfoForm.ShowInfoBox("The background service keeps updating your DNS records while this window is closed.  Open Homing Beacon again to view its events or change your settings.");
                ServiceSettings.ShowClosingTip = false;
            }

            // When this is the form passed to Application.Run, closing it ends the GUI's message
            // loop.
            this.Close();
        }

        private void startStopButton_Click(object sender, EventArgs e)
        {
            // Every status but Stopped, including Paused and NotInstalled, leads to Stop;
            // RunServiceCommand refuses NotInstalled before running it.
            if (this.BackgroundService.Status == HBServiceStatus.Stopped)
            {
                RunServiceCommand(this.BackgroundService.Start);
            }
            else
            {
                RunServiceCommand(this.BackgroundService.Stop);
            }
        }

        private void pauseResumeButton_Click(object sender, EventArgs e)
        {
            // Every status but Paused leads to Pause.
            if (this.BackgroundService.Status == HBServiceStatus.Paused)
            {
                RunServiceCommand(this.BackgroundService.Resume);
            }
            else
            {
                RunServiceCommand(this.BackgroundService.Pause);
            }
        }

        private void forceUpdateButton_Click(object sender, EventArgs e)
        {
            // ExecuteCommand takes a code, so it is wrapped in a lambda to fit RunServiceCommand's
            // parameterless Action.
            RunServiceCommand(() => this.BackgroundService.ExecuteCommand(ServiceCommandCodes.FORCE_UPDATE));
        }

        private void settingsButton_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until SettingsForm closes, so LoadDisplay then picks up any
            // settings or service state it changed.
            new SettingsForm(this).ShowDialog();
            LoadDisplay();
        }

        private void clearEventsButton_Click(object sender, EventArgs e)
        {
            ClearLog(LogFileTypes.EVENT_LOG);
        }

        private void clearIPChangesButton_Click(object sender, EventArgs e)
        {
            ClearLog(LogFileTypes.IP_CHANGE_LOG);
        }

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
                // The cursor's screen position is used because e.Location is relative to a control
                // that moves with the form. Example: press at (500,300) with the form at (100,80),
                // cursor now at (520,290): diff is (20,-10), so the form moves to (120,70).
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
            // GetCurrentMethod here gives the property's getter, whose declaring type is MainForm,
            // so this yields "MainForm" for trace names.
            get { return MethodBase.GetCurrentMethod().DeclaringType.Name; }
        }

        /// <summary>
        /// Runs a command on the background service once it is known to be installed. A failure is
        /// shown, not thrown; an HBException keeps its own code.
        /// </summary>
        private void RunServiceCommand(Action command)
        {
            string methodName = ClassName + "." + MethodInfo.GetCurrentMethod().Name;
            tm.TraceMethodCall(methodName);

            try
            {
                // The not-installed case is thrown into the same catch so it is traced and shown
                // like any failure of the command itself.
                if (this.BackgroundService.Status == HBServiceStatus.NotInstalled)
                {
                    string message = "The Homing Beacon Background Service was not properly installed on this computer.";
                    throw new HBException(message) { ErrorCode = HBErrorCodes.SERVICE_ERROR };
                }

                command();
            }
            catch (Exception ex)
            {
                // An HBException keeps its own code; any other exception type is traced and shown
                // under SERVICE_ERROR.
                int errorCode = ex is HBException ? ((HBException)ex).ErrorCode : HBErrorCodes.SERVICE_ERROR;
                tm.TraceError(methodName, errorCode, ex.Message);
                InfoForm.ShowErrorBox(ex.Message, errorCode);
            }

            // Runs after success or failure, so the button captions follow the status the service
            // has now.
            LoadDisplay();
            tm.TraceMethodComplete(methodName);
        }

        private void ClearLog(LogFileTypes logToClear)
        {
            string methodName = ClassName + "." + MethodInfo.GetCurrentMethod().Name;
            tm.TraceMethodCall(methodName);

            try
            {
                tm.ClearLog(logToClear);
            }
            catch (Exception ex)
            {
                // The code comes from ParseExceptionType, and unlike RunServiceCommand this path
                // does not trace the error.
                InfoForm.ShowErrorBox(ex.Message, ParseExceptionType(ex));
            }

            LoadDisplay();
            tm.TraceMethodComplete(methodName);
        }

        /// <summary> Shows the service's status, the stored settings and both logs. </summary>
        private void LoadDisplay()
        {
            string methodName = ClassName + "." + MethodInfo.GetCurrentMethod().Name;
            tm.TraceMethodCall(methodName);

            HBServiceStatus status = this.BackgroundService.Status;
            this.serviceStatusLabel.Text = status == HBServiceStatus.NotInstalled ? "Not installed" : status.ToString();
            // Example: Paused gives "Stop" here and "Resume" on the next line; Stopped gives
            // "Start" and "Pause".
            this.startStopButton.Text = status == HBServiceStatus.Stopped ? "Start" : "Stop";
            this.pauseResumeButton.Text = status == HBServiceStatus.Paused ? "Resume" : "Pause";

            // With a set update and SetNumber 3 this shows "Set #3".
            this.updateTargetLabel.Text = ServiceSettings.IsHostnameUpdate ? ServiceSettings.Hostname : String.Format("Set #{0}", ServiceSettings.SetNumber);
            this.lastIPLabel.Text = ServiceSettings.LastIP;
            DateTime lastUpdate = ServiceSettings.LastUpdate;
            // DateTime.MinValue marks that no update has happened yet.
            this.lastUpdateLabel.Text = lastUpdate == DateTime.MinValue ? "Never" : ServiceUtil.GetFormattedDate(lastUpdate);
            this.newErrorsLabel.Text = ServiceSettings.NewErrorCount.ToString();
            this.newWarningsLabel.Text = ServiceSettings.NewWarningCount.ToString();

            // Only the event list gets the type column; the fields passed must match the columns
            // each ListView defines.
            LoadLog(this.eventListView, HBUtil.GetEventLogFullPath(), true);
            LoadLog(this.ipChangeListView, HBUtil.GetIPChangeLogFullPath(), false);

            tm.TraceMethodComplete(methodName);
        }

        private void LoadLog(ListView list, string logPath, bool showType)
        {
            // Cleared first so that reloading does not repeat entries.
            list.Items.Clear();
            try
            {
                // Only HBException is caught here; any other exception goes on to LoadDisplay's
                // caller, and items added before a failure stay in the list.
                foreach (HBEvent ev in HBEvent.GetEvents(HBUtil.GetLinesFromLog(logPath)))
                {
                    ListViewItem item = showType ? new ListViewItem(new string[] { ev.EventType.ToString(), ev.Date, ev.Message })
                                                 : new ListViewItem(new string[] { ev.Date, ev.Message });
                    list.Items.Add(item);
                }
            }
            catch (HBException hbe)
            {
                tm.TraceError(ClassName + ".LoadLog", hbe.ErrorCode, hbe.Message);
                InfoForm.ShowErrorBox(hbe.Message, hbe.ErrorCode);
            }
        }
    }
}
