namespace HomingBeacon.GUI.Forms
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.titlePanel = new System.Windows.Forms.Panel();
            this.titleLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.mainContentPanel = new System.Windows.Forms.Panel();
            this.statusPanel = new System.Windows.Forms.Panel();
            this.statusHeaderLabel = new System.Windows.Forms.Label();
            this.serviceCaptionLabel = new System.Windows.Forms.Label();
            this.serviceStatusLabel = new System.Windows.Forms.Label();
            this.updateTargetCaptionLabel = new System.Windows.Forms.Label();
            this.updateTargetLabel = new System.Windows.Forms.Label();
            this.lastIPCaptionLabel = new System.Windows.Forms.Label();
            this.lastIPLabel = new System.Windows.Forms.Label();
            this.lastUpdateCaptionLabel = new System.Windows.Forms.Label();
            this.lastUpdateLabel = new System.Windows.Forms.Label();
            this.newErrorsCaptionLabel = new System.Windows.Forms.Label();
            this.newErrorsLabel = new System.Windows.Forms.Label();
            this.newWarningsCaptionLabel = new System.Windows.Forms.Label();
            this.newWarningsLabel = new System.Windows.Forms.Label();
            this.startStopButton = new System.Windows.Forms.Button();
            this.pauseResumeButton = new System.Windows.Forms.Button();
            this.forceUpdateButton = new System.Windows.Forms.Button();
            this.settingsButton = new System.Windows.Forms.Button();
            this.eventsHeaderLabel = new System.Windows.Forms.Label();
            this.eventListView = new System.Windows.Forms.ListView();
            this.clearEventsButton = new System.Windows.Forms.Button();
            this.ipChangesHeaderLabel = new System.Windows.Forms.Label();
            this.ipChangeListView = new System.Windows.Forms.ListView();
            this.clearIPChangesButton = new System.Windows.Forms.Button();
            this.titlePanel.SuspendLayout();
            this.mainContentPanel.SuspendLayout();
            this.statusPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = System.Drawing.Color.FromArgb(153, 180, 209);
            this.titlePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.titlePanel.Controls.Add(this.closeButton);
            this.titlePanel.Controls.Add(this.titleLabel);
            this.titlePanel.Location = new System.Drawing.Point(1, 1);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(598, 30);
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.ForeColor = System.Drawing.Color.Black;
            this.titleLabel.Location = new System.Drawing.Point(10, 5);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Text = "Homing Beacon";
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.FromArgb(153, 180, 209);
            this.closeButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(153, 180, 209);
            this.closeButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
            this.closeButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.closeButton.Image = global::HomingBeacon.GUI.Properties.Resources.close;
            this.closeButton.Location = new System.Drawing.Point(566, 4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(20, 20);
            this.closeButton.TabStop = false;
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // mainContentPanel
            // 
            this.mainContentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mainContentPanel.Controls.Add(this.statusHeaderLabel);
            this.mainContentPanel.Controls.Add(this.statusPanel);
            this.mainContentPanel.Controls.Add(this.startStopButton);
            this.mainContentPanel.Controls.Add(this.pauseResumeButton);
            this.mainContentPanel.Controls.Add(this.forceUpdateButton);
            this.mainContentPanel.Controls.Add(this.settingsButton);
            this.mainContentPanel.Controls.Add(this.eventsHeaderLabel);
            this.mainContentPanel.Controls.Add(this.eventListView);
            this.mainContentPanel.Controls.Add(this.clearEventsButton);
            this.mainContentPanel.Controls.Add(this.ipChangesHeaderLabel);
            this.mainContentPanel.Controls.Add(this.ipChangeListView);
            this.mainContentPanel.Controls.Add(this.clearIPChangesButton);
            this.mainContentPanel.Location = new System.Drawing.Point(1, 30);
            this.mainContentPanel.Name = "mainContentPanel";
            this.mainContentPanel.Size = new System.Drawing.Size(598, 556);
            // 
            // statusPanel
            // 
            this.statusPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.statusPanel.Controls.Add(this.serviceCaptionLabel);
            this.statusPanel.Controls.Add(this.serviceStatusLabel);
            this.statusPanel.Controls.Add(this.updateTargetCaptionLabel);
            this.statusPanel.Controls.Add(this.updateTargetLabel);
            this.statusPanel.Controls.Add(this.lastIPCaptionLabel);
            this.statusPanel.Controls.Add(this.lastIPLabel);
            this.statusPanel.Controls.Add(this.lastUpdateCaptionLabel);
            this.statusPanel.Controls.Add(this.lastUpdateLabel);
            this.statusPanel.Controls.Add(this.newErrorsCaptionLabel);
            this.statusPanel.Controls.Add(this.newErrorsLabel);
            this.statusPanel.Controls.Add(this.newWarningsCaptionLabel);
            this.statusPanel.Controls.Add(this.newWarningsLabel);
            this.statusPanel.Location = new System.Drawing.Point(8, 21);
            this.statusPanel.Name = "statusPanel";
            this.statusPanel.Size = new System.Drawing.Size(400, 116);
            // 
            // statusHeaderLabel
            // 
            this.statusHeaderLabel.AutoSize = true;
            this.statusHeaderLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusHeaderLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.statusHeaderLabel.Location = new System.Drawing.Point(9, 10);
            this.statusHeaderLabel.Name = "statusHeaderLabel";
            this.statusHeaderLabel.Text = "Status";
            // 
            // serviceCaptionLabel
            // 
            this.serviceCaptionLabel.AutoSize = true;
            this.serviceCaptionLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serviceCaptionLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.serviceCaptionLabel.Location = new System.Drawing.Point(8, 8);
            this.serviceCaptionLabel.Name = "serviceCaptionLabel";
            this.serviceCaptionLabel.Text = "Service:";
            // 
            // serviceStatusLabel
            // 
            this.serviceStatusLabel.AutoSize = true;
            this.serviceStatusLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.serviceStatusLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.serviceStatusLabel.Location = new System.Drawing.Point(120, 8);
            this.serviceStatusLabel.Name = "serviceStatusLabel";
            this.serviceStatusLabel.Text = "";
            // 
            // updateTargetCaptionLabel
            // 
            this.updateTargetCaptionLabel.AutoSize = true;
            this.updateTargetCaptionLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateTargetCaptionLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.updateTargetCaptionLabel.Location = new System.Drawing.Point(8, 26);
            this.updateTargetCaptionLabel.Name = "updateTargetCaptionLabel";
            this.updateTargetCaptionLabel.Text = "Updating:";
            // 
            // updateTargetLabel
            // 
            this.updateTargetLabel.AutoSize = true;
            this.updateTargetLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateTargetLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.updateTargetLabel.Location = new System.Drawing.Point(120, 26);
            this.updateTargetLabel.Name = "updateTargetLabel";
            this.updateTargetLabel.Text = "";
            // 
            // lastIPCaptionLabel
            // 
            this.lastIPCaptionLabel.AutoSize = true;
            this.lastIPCaptionLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lastIPCaptionLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.lastIPCaptionLabel.Location = new System.Drawing.Point(8, 44);
            this.lastIPCaptionLabel.Name = "lastIPCaptionLabel";
            this.lastIPCaptionLabel.Text = "Last IP:";
            // 
            // lastIPLabel
            // 
            this.lastIPLabel.AutoSize = true;
            this.lastIPLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lastIPLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.lastIPLabel.Location = new System.Drawing.Point(120, 44);
            this.lastIPLabel.Name = "lastIPLabel";
            this.lastIPLabel.Text = "";
            // 
            // lastUpdateCaptionLabel
            // 
            this.lastUpdateCaptionLabel.AutoSize = true;
            this.lastUpdateCaptionLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lastUpdateCaptionLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.lastUpdateCaptionLabel.Location = new System.Drawing.Point(8, 62);
            this.lastUpdateCaptionLabel.Name = "lastUpdateCaptionLabel";
            this.lastUpdateCaptionLabel.Text = "Last update:";
            // 
            // lastUpdateLabel
            // 
            this.lastUpdateLabel.AutoSize = true;
            this.lastUpdateLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lastUpdateLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.lastUpdateLabel.Location = new System.Drawing.Point(120, 62);
            this.lastUpdateLabel.Name = "lastUpdateLabel";
            this.lastUpdateLabel.Text = "";
            // 
            // newErrorsCaptionLabel
            // 
            this.newErrorsCaptionLabel.AutoSize = true;
            this.newErrorsCaptionLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newErrorsCaptionLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.newErrorsCaptionLabel.Location = new System.Drawing.Point(8, 80);
            this.newErrorsCaptionLabel.Name = "newErrorsCaptionLabel";
            this.newErrorsCaptionLabel.Text = "New errors:";
            // 
            // newErrorsLabel
            // 
            this.newErrorsLabel.AutoSize = true;
            this.newErrorsLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newErrorsLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.newErrorsLabel.Location = new System.Drawing.Point(120, 80);
            this.newErrorsLabel.Name = "newErrorsLabel";
            this.newErrorsLabel.Text = "";
            // 
            // newWarningsCaptionLabel
            // 
            this.newWarningsCaptionLabel.AutoSize = true;
            this.newWarningsCaptionLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newWarningsCaptionLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.newWarningsCaptionLabel.Location = new System.Drawing.Point(8, 98);
            this.newWarningsCaptionLabel.Name = "newWarningsCaptionLabel";
            this.newWarningsCaptionLabel.Text = "New warnings:";
            // 
            // newWarningsLabel
            // 
            this.newWarningsLabel.AutoSize = true;
            this.newWarningsLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newWarningsLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.newWarningsLabel.Location = new System.Drawing.Point(120, 98);
            this.newWarningsLabel.Name = "newWarningsLabel";
            this.newWarningsLabel.Text = "";
            // 
            // startStopButton
            // 
            this.startStopButton.BackColor = System.Drawing.Color.FromArgb(153, 180, 209);
            this.startStopButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.startStopButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.startStopButton.ForeColor = System.Drawing.Color.Black;
            this.startStopButton.Location = new System.Drawing.Point(420, 21);
            this.startStopButton.Name = "startStopButton";
            this.startStopButton.Size = new System.Drawing.Size(168, 23);
            this.startStopButton.Text = "Start";
            this.startStopButton.UseVisualStyleBackColor = false;
            this.startStopButton.Click += new System.EventHandler(this.startStopButton_Click);
            // 
            // pauseResumeButton
            // 
            this.pauseResumeButton.BackColor = System.Drawing.Color.FromArgb(153, 180, 209);
            this.pauseResumeButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pauseResumeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pauseResumeButton.ForeColor = System.Drawing.Color.Black;
            this.pauseResumeButton.Location = new System.Drawing.Point(420, 51);
            this.pauseResumeButton.Name = "pauseResumeButton";
            this.pauseResumeButton.Size = new System.Drawing.Size(168, 23);
            this.pauseResumeButton.Text = "Pause";
            this.pauseResumeButton.UseVisualStyleBackColor = false;
            this.pauseResumeButton.Click += new System.EventHandler(this.pauseResumeButton_Click);
            // 
            // forceUpdateButton
            // 
            this.forceUpdateButton.BackColor = System.Drawing.Color.FromArgb(153, 180, 209);
            this.forceUpdateButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.forceUpdateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.forceUpdateButton.ForeColor = System.Drawing.Color.Black;
            this.forceUpdateButton.Location = new System.Drawing.Point(420, 81);
            this.forceUpdateButton.Name = "forceUpdateButton";
            this.forceUpdateButton.Size = new System.Drawing.Size(168, 23);
            this.forceUpdateButton.Text = "Force Update";
            this.forceUpdateButton.UseVisualStyleBackColor = false;
            this.forceUpdateButton.Click += new System.EventHandler(this.forceUpdateButton_Click);
            // 
            // settingsButton
            // 
            this.settingsButton.BackColor = System.Drawing.Color.FromArgb(153, 180, 209);
            this.settingsButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.settingsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settingsButton.ForeColor = System.Drawing.Color.Black;
            this.settingsButton.Location = new System.Drawing.Point(420, 111);
            this.settingsButton.Name = "settingsButton";
            this.settingsButton.Size = new System.Drawing.Size(168, 23);
            this.settingsButton.Text = "Settings";
            this.settingsButton.UseVisualStyleBackColor = false;
            this.settingsButton.Click += new System.EventHandler(this.settingsButton_Click);
            // 
            // eventsHeaderLabel
            // 
            this.eventsHeaderLabel.AutoSize = true;
            this.eventsHeaderLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eventsHeaderLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.eventsHeaderLabel.Location = new System.Drawing.Point(9, 150);
            this.eventsHeaderLabel.Name = "eventsHeaderLabel";
            this.eventsHeaderLabel.Text = "Events";
            // 
            // eventListView
            // 
            this.eventListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            new System.Windows.Forms.ColumnHeader() { Text = "Type", Width = 80 }, new System.Windows.Forms.ColumnHeader() { Text = "Date", Width = 130 }, new System.Windows.Forms.ColumnHeader() { Text = "Message", Width = 350 }});
            this.eventListView.FullRowSelect = true;
            this.eventListView.Location = new System.Drawing.Point(8, 172);
            this.eventListView.Name = "eventListView";
            this.eventListView.Size = new System.Drawing.Size(580, 190);
            this.eventListView.View = System.Windows.Forms.View.Details;
            // 
            // clearEventsButton
            // 
            this.clearEventsButton.BackColor = System.Drawing.Color.FromArgb(153, 180, 209);
            this.clearEventsButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.clearEventsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clearEventsButton.ForeColor = System.Drawing.Color.Black;
            this.clearEventsButton.Location = new System.Drawing.Point(513, 367);
            this.clearEventsButton.Name = "clearEventsButton";
            this.clearEventsButton.Size = new System.Drawing.Size(75, 23);
            this.clearEventsButton.Text = "Clear";
            this.clearEventsButton.UseVisualStyleBackColor = false;
            this.clearEventsButton.Click += new System.EventHandler(this.clearEventsButton_Click);
            // 
            // ipChangesHeaderLabel
            // 
            this.ipChangesHeaderLabel.AutoSize = true;
            this.ipChangesHeaderLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipChangesHeaderLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.ipChangesHeaderLabel.Location = new System.Drawing.Point(9, 392);
            this.ipChangesHeaderLabel.Name = "ipChangesHeaderLabel";
            this.ipChangesHeaderLabel.Text = "IP Changes";
            // 
            // ipChangeListView
            // 
            this.ipChangeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            new System.Windows.Forms.ColumnHeader() { Text = "Date", Width = 130 }, new System.Windows.Forms.ColumnHeader() { Text = "Message", Width = 430 }});
            this.ipChangeListView.FullRowSelect = true;
            this.ipChangeListView.Location = new System.Drawing.Point(8, 414);
            this.ipChangeListView.Name = "ipChangeListView";
            this.ipChangeListView.Size = new System.Drawing.Size(580, 105);
            this.ipChangeListView.View = System.Windows.Forms.View.Details;
            // 
            // clearIPChangesButton
            // 
            this.clearIPChangesButton.BackColor = System.Drawing.Color.FromArgb(153, 180, 209);
            this.clearIPChangesButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.clearIPChangesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clearIPChangesButton.ForeColor = System.Drawing.Color.Black;
            this.clearIPChangesButton.Location = new System.Drawing.Point(513, 524);
            this.clearIPChangesButton.Name = "clearIPChangesButton";
            this.clearIPChangesButton.Size = new System.Drawing.Size(75, 23);
            this.clearIPChangesButton.Text = "Clear";
            this.clearIPChangesButton.UseVisualStyleBackColor = false;
            this.clearIPChangesButton.Click += new System.EventHandler(this.clearIPChangesButton_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(50, 57, 69);
            this.ClientSize = new System.Drawing.Size(600, 587);
            this.Controls.Add(this.titlePanel);
            this.Controls.Add(this.mainContentPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Homing Beacon";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.statusPanel.ResumeLayout(false);
            this.statusPanel.PerformLayout();
            this.mainContentPanel.ResumeLayout(false);
            this.mainContentPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel titlePanel;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Panel mainContentPanel;
        private System.Windows.Forms.Panel statusPanel;
        private System.Windows.Forms.Label statusHeaderLabel;
        private System.Windows.Forms.Label serviceCaptionLabel;
        private System.Windows.Forms.Label serviceStatusLabel;
        private System.Windows.Forms.Label updateTargetCaptionLabel;
        private System.Windows.Forms.Label updateTargetLabel;
        private System.Windows.Forms.Label lastIPCaptionLabel;
        private System.Windows.Forms.Label lastIPLabel;
        private System.Windows.Forms.Label lastUpdateCaptionLabel;
        private System.Windows.Forms.Label lastUpdateLabel;
        private System.Windows.Forms.Label newErrorsCaptionLabel;
        private System.Windows.Forms.Label newErrorsLabel;
        private System.Windows.Forms.Label newWarningsCaptionLabel;
        private System.Windows.Forms.Label newWarningsLabel;
        private System.Windows.Forms.Button startStopButton;
        private System.Windows.Forms.Button pauseResumeButton;
        private System.Windows.Forms.Button forceUpdateButton;
        private System.Windows.Forms.Button settingsButton;
        private System.Windows.Forms.Label eventsHeaderLabel;
        private System.Windows.Forms.ListView eventListView;
        private System.Windows.Forms.Button clearEventsButton;
        private System.Windows.Forms.Label ipChangesHeaderLabel;
        private System.Windows.Forms.ListView ipChangeListView;
        private System.Windows.Forms.Button clearIPChangesButton;
    }
}
