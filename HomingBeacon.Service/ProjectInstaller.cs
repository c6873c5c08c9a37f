using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace HomingBeacon.Service
{
    /// <summary>
    /// Project installer for HomingBeacon background service
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        /// <summary>
        /// Project installer constructor.  Initializes designer-generated installers.
        /// </summary>
        public ProjectInstaller()
        {
            // The ServiceName set here must equal HBService's ServiceName, or the installed entry
            // will not match the running service.
            InitializeComponent();
        }
        #region windows service components
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// LocalSystem needs no credentials, which is why Username and Password are null; Automatic
        /// start launches the service at boot.
        /// </summary>
        private System.ServiceProcess.ServiceProcessInstaller hbServiceProcessInstaller;
        private System.ServiceProcess.ServiceInstaller hbServiceInstaller;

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
            this.hbServiceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            this.hbServiceInstaller = new System.ServiceProcess.ServiceInstaller();
            // 
            // hbServiceProcessInstaller
            // 
            this.hbServiceProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.hbServiceProcessInstaller.Password = null;
            this.hbServiceProcessInstaller.Username = null;
            // 
            // hbServiceInstaller
            // 
            this.hbServiceInstaller.Description = "Performs IP monitoring to ensure DNS records are up-to-date.";
            this.hbServiceInstaller.ServiceName = "Homing Beacon Background Service";
            this.hbServiceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.hbServiceProcessInstaller,
            this.hbServiceInstaller});

        }
        #endregion
    }
}
