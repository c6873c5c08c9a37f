namespace HomingBeacon.GUI.Forms
{
    partial class WelcomeForm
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
            this.components = new System.ComponentModel.Container();
            this.mainContentPanel = new System.Windows.Forms.Panel();
            this.statusLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.startButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.freqHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.typeHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.credHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.crendentialsLabel = new System.Windows.Forms.Label();
            this.credentialsPanel = new System.Windows.Forms.Panel();
            this.usernameLabel = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.usernameTextBox = new System.Windows.Forms.TextBox();
            this.updateTypeLabel = new System.Windows.Forms.Label();
            this.updatePanel = new System.Windows.Forms.Panel();
            this.setNumberComboBox = new System.Windows.Forms.ComboBox();
            this.setNumberRadioButton = new System.Windows.Forms.RadioButton();
            this.hostnameTextBox = new System.Windows.Forms.TextBox();
            this.hostnameRadioButton = new System.Windows.Forms.RadioButton();
            this.updateFrequencyLabel = new System.Windows.Forms.Label();
            this.updateFrequencyPanel = new System.Windows.Forms.Panel();
            this.frequencyLabel = new System.Windows.Forms.Label();
            this.updateFrequencyComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.closeButton = new System.Windows.Forms.Button();
            this.titleLabel = new System.Windows.Forms.Label();
            this.credHelpToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.typeHelpToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.freqHelpToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mainContentPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.freqHelpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeHelpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.credHelpPictureBox)).BeginInit();
            this.credentialsPanel.SuspendLayout();
            this.updatePanel.SuspendLayout();
            this.updateFrequencyPanel.SuspendLayout();
            this.titlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainContentPanel
            // 
            this.mainContentPanel.BackColor = System.Drawing.Color.FromArgb(50, 57, 69);
            this.mainContentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mainContentPanel.Controls.Add(this.statusLabel);
            this.mainContentPanel.Controls.Add(this.label5);
            this.mainContentPanel.Controls.Add(this.label3);
            this.mainContentPanel.Controls.Add(this.label2);
            this.mainContentPanel.Controls.Add(this.label4);
            this.mainContentPanel.Controls.Add(this.startButton);
            this.mainContentPanel.Controls.Add(this.panel1);
            this.mainContentPanel.Controls.Add(this.label1);
            this.mainContentPanel.Location = new System.Drawing.Point(1, 30);
            this.mainContentPanel.Name = "mainContentPanel";
            this.mainContentPanel.Size = new System.Drawing.Size(371, 522);
            this.mainContentPanel.TabIndex = 0;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.statusLabel.Location = new System.Drawing.Point(5, 490);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 16);
            this.statusLabel.TabIndex = 24;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.Control;
            this.label5.Location = new System.Drawing.Point(4, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(364, 57);
            this.label5.TabIndex = 23;
            this.label5.Text = "first time, please take a moment to configure your\r\ndefault settings.  Once configured, you may \r\nchange them at any time.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.Control;
            this.label3.Location = new System.Drawing.Point(302, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 19);
            this.label3.TabIndex = 22;
            this.label3.Text = "for the";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.Control;
            this.label2.Location = new System.Drawing.Point(171, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(135, 19);
            this.label2.TabIndex = 21;
            this.label2.Text = "Homing Beacon";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.Control;
            this.label4.Location = new System.Drawing.Point(79, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 19);
            this.label4.TabIndex = 19;
            this.label4.Text = "Before using";
            // 
            // startButton
            // 
            this.startButton.BackColor = System.Drawing.Color.FromArgb(153, 180, 209);
            this.startButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.startButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.startButton.ForeColor = System.Drawing.Color.Black;
            this.startButton.Location = new System.Drawing.Point(286, 487);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(75, 23);
            this.startButton.TabIndex = 11;
            this.startButton.Text = "Start!";
            this.startButton.UseVisualStyleBackColor = false;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(50, 57, 69);
            this.panel1.Controls.Add(this.freqHelpPictureBox);
            this.panel1.Controls.Add(this.typeHelpPictureBox);
            this.panel1.Controls.Add(this.credHelpPictureBox);
            this.panel1.Controls.Add(this.crendentialsLabel);
            this.panel1.Controls.Add(this.credentialsPanel);
            this.panel1.Controls.Add(this.updateTypeLabel);
            this.panel1.Controls.Add(this.updatePanel);
            this.panel1.Controls.Add(this.updateFrequencyLabel);
            this.panel1.Controls.Add(this.updateFrequencyPanel);
            this.panel1.Location = new System.Drawing.Point(0, 119);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(371, 374);
            this.panel1.TabIndex = 15;
            // 
            // freqHelpPictureBox
            // 
            this.freqHelpPictureBox.Image = global::HomingBeacon.GUI.Properties.Resources.unknown;
            this.freqHelpPictureBox.Location = new System.Drawing.Point(167, 284);
            this.freqHelpPictureBox.Name = "freqHelpPictureBox";
            this.freqHelpPictureBox.Size = new System.Drawing.Size(20, 23);
            this.freqHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.freqHelpPictureBox.TabIndex = 25;
            this.freqHelpPictureBox.TabStop = false;
            // 
            // typeHelpPictureBox
            // 
            this.typeHelpPictureBox.Image = global::HomingBeacon.GUI.Properties.Resources.unknown;
            this.typeHelpPictureBox.Location = new System.Drawing.Point(123, 123);
            this.typeHelpPictureBox.Name = "typeHelpPictureBox";
            this.typeHelpPictureBox.Size = new System.Drawing.Size(20, 23);
            this.typeHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.typeHelpPictureBox.TabIndex = 25;
            this.typeHelpPictureBox.TabStop = false;
            // 
            // credHelpPictureBox
            // 
            this.credHelpPictureBox.Image = global::HomingBeacon.GUI.Properties.Resources.unknown;
            this.credHelpPictureBox.Location = new System.Drawing.Point(196, 10);
            this.credHelpPictureBox.Name = "credHelpPictureBox";
            this.credHelpPictureBox.Size = new System.Drawing.Size(20, 23);
            this.credHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.credHelpPictureBox.TabIndex = 24;
            this.credHelpPictureBox.TabStop = false;
            // 
            // crendentialsLabel
            // 
            this.crendentialsLabel.AutoSize = true;
            this.crendentialsLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crendentialsLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.crendentialsLabel.Location = new System.Drawing.Point(11, 11);
            this.crendentialsLabel.Name = "crendentialsLabel";
            this.crendentialsLabel.Size = new System.Drawing.Size(186, 19);
            this.crendentialsLabel.TabIndex = 7;
            this.crendentialsLabel.Text = "ChangeIP Credentials";
            // 
            // credentialsPanel
            // 
            this.credentialsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.credentialsPanel.Controls.Add(this.usernameLabel);
            this.credentialsPanel.Controls.Add(this.passwordLabel);
            this.credentialsPanel.Controls.Add(this.passwordTextBox);
            this.credentialsPanel.Controls.Add(this.usernameTextBox);
            this.credentialsPanel.Location = new System.Drawing.Point(8, 21);
            this.credentialsPanel.Name = "credentialsPanel";
            this.credentialsPanel.Size = new System.Drawing.Size(353, 89);
            this.credentialsPanel.TabIndex = 5;
            // 
            // usernameLabel
            // 
            this.usernameLabel.AutoSize = true;
            this.usernameLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usernameLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.usernameLabel.Location = new System.Drawing.Point(3, 16);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(157, 19);
            this.usernameLabel.TabIndex = 0;
            this.usernameLabel.Text = "Email OR Username:";
            this.usernameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.passwordLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.passwordLabel.Location = new System.Drawing.Point(78, 51);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(82, 19);
            this.passwordLabel.TabIndex = 1;
            this.passwordLabel.Text = "Password:";
            this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(166, 53);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(175, 21);
            this.passwordTextBox.TabIndex = 3;
            // 
            // usernameTextBox
            // 
            this.usernameTextBox.Location = new System.Drawing.Point(166, 18);
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.Size = new System.Drawing.Size(175, 21);
            this.usernameTextBox.TabIndex = 2;
            // 
            // updateTypeLabel
            // 
            this.updateTypeLabel.AutoSize = true;
            this.updateTypeLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateTypeLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.updateTypeLabel.Location = new System.Drawing.Point(11, 123);
            this.updateTypeLabel.Name = "updateTypeLabel";
            this.updateTypeLabel.Size = new System.Drawing.Size(113, 19);
            this.updateTypeLabel.TabIndex = 8;
            this.updateTypeLabel.Text = "Update Type";
            // 
            // updatePanel
            // 
            this.updatePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.updatePanel.Controls.Add(this.setNumberComboBox);
            this.updatePanel.Controls.Add(this.setNumberRadioButton);
            this.updatePanel.Controls.Add(this.hostnameTextBox);
            this.updatePanel.Controls.Add(this.hostnameRadioButton);
            this.updatePanel.Location = new System.Drawing.Point(8, 134);
            this.updatePanel.Name = "updatePanel";
            this.updatePanel.Size = new System.Drawing.Size(353, 136);
            this.updatePanel.TabIndex = 6;
            // 
            // setNumberComboBox
            // 
            this.setNumberComboBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.setNumberComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.setNumberComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.setNumberComboBox.FormattingEnabled = true;
            this.setNumberComboBox.Items.AddRange(new object[] {
            "1",
            "2"});
            this.setNumberComboBox.Location = new System.Drawing.Point(27, 100);
            this.setNumberComboBox.Name = "setNumberComboBox";
            this.setNumberComboBox.Size = new System.Drawing.Size(52, 21);
            this.setNumberComboBox.TabIndex = 6;
            // 
            // setNumberRadioButton
            // 
            this.setNumberRadioButton.AutoSize = true;
            this.setNumberRadioButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.setNumberRadioButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setNumberRadioButton.ForeColor = System.Drawing.SystemColors.Control;
            this.setNumberRadioButton.Location = new System.Drawing.Point(7, 70);
            this.setNumberRadioButton.Name = "setNumberRadioButton";
            this.setNumberRadioButton.Size = new System.Drawing.Size(49, 23);
            this.setNumberRadioButton.TabIndex = 5;
            this.setNumberRadioButton.Text = "Set";
            this.setNumberRadioButton.UseVisualStyleBackColor = true;
            this.setNumberRadioButton.CheckedChanged += new System.EventHandler(this.setNumberRadioButton_CheckedChanged);
            // 
            // hostnameTextBox
            // 
            this.hostnameTextBox.Location = new System.Drawing.Point(27, 43);
            this.hostnameTextBox.Name = "hostnameTextBox";
            this.hostnameTextBox.Size = new System.Drawing.Size(175, 21);
            this.hostnameTextBox.TabIndex = 4;
            // 
            // hostnameRadioButton
            // 
            this.hostnameRadioButton.AutoSize = true;
            this.hostnameRadioButton.Checked = true;
            this.hostnameRadioButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hostnameRadioButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hostnameRadioButton.ForeColor = System.Drawing.SystemColors.Control;
            this.hostnameRadioButton.Location = new System.Drawing.Point(7, 14);
            this.hostnameRadioButton.Name = "hostnameRadioButton";
            this.hostnameRadioButton.Size = new System.Drawing.Size(82, 23);
            this.hostnameRadioButton.TabIndex = 0;
            this.hostnameRadioButton.TabStop = true;
            this.hostnameRadioButton.Text = "Domain";
            this.hostnameRadioButton.UseVisualStyleBackColor = true;
            this.hostnameRadioButton.CheckedChanged += new System.EventHandler(this.hostnameRadioButton_CheckedChanged);
            // 
            // updateFrequencyLabel
            // 
            this.updateFrequencyLabel.AutoSize = true;
            this.updateFrequencyLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateFrequencyLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.updateFrequencyLabel.Location = new System.Drawing.Point(11, 284);
            this.updateFrequencyLabel.Name = "updateFrequencyLabel";
            this.updateFrequencyLabel.Size = new System.Drawing.Size(156, 19);
            this.updateFrequencyLabel.TabIndex = 9;
            this.updateFrequencyLabel.Text = "Update Frequency";
            // 
            // updateFrequencyPanel
            // 
            this.updateFrequencyPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.updateFrequencyPanel.Controls.Add(this.frequencyLabel);
            this.updateFrequencyPanel.Controls.Add(this.updateFrequencyComboBox);
            this.updateFrequencyPanel.Location = new System.Drawing.Point(8, 295);
            this.updateFrequencyPanel.Name = "updateFrequencyPanel";
            this.updateFrequencyPanel.Size = new System.Drawing.Size(353, 62);
            this.updateFrequencyPanel.TabIndex = 7;
            // 
            // frequencyLabel
            // 
            this.frequencyLabel.AutoSize = true;
            this.frequencyLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.frequencyLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.frequencyLabel.Location = new System.Drawing.Point(3, 20);
            this.frequencyLabel.Name = "frequencyLabel";
            this.frequencyLabel.Size = new System.Drawing.Size(178, 19);
            this.frequencyLabel.TabIndex = 10;
            this.frequencyLabel.Text = "Frequency (in minutes):";
            this.frequencyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // updateFrequencyComboBox
            // 
            this.updateFrequencyComboBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.updateFrequencyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.updateFrequencyComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.updateFrequencyComboBox.FormattingEnabled = true;
            this.updateFrequencyComboBox.Location = new System.Drawing.Point(187, 20);
            this.updateFrequencyComboBox.Name = "updateFrequencyComboBox";
            this.updateFrequencyComboBox.Size = new System.Drawing.Size(52, 21);
            this.updateFrequencyComboBox.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.Control;
            this.label1.Location = new System.Drawing.Point(4, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "Welcome!";
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = System.Drawing.Color.FromArgb(153, 180, 209);
            this.titlePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.titlePanel.Controls.Add(this.closeButton);
            this.titlePanel.Controls.Add(this.titleLabel);
            this.titlePanel.Location = new System.Drawing.Point(1, 1);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(371, 30);
            this.titlePanel.TabIndex = 13;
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
            this.closeButton.Location = new System.Drawing.Point(339, 4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(20, 20);
            this.closeButton.TabIndex = 14;
            this.closeButton.TabStop = false;
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.ForeColor = System.Drawing.Color.Black;
            this.titleLabel.Location = new System.Drawing.Point(10, 5);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(83, 19);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "Welcome";
            // 
            // credHelpToolTip
            // 
            this.credHelpToolTip.AutomaticDelay = 100;
            this.credHelpToolTip.AutoPopDelay = 10000;
            this.credHelpToolTip.BackColor = System.Drawing.SystemColors.Control;
            this.credHelpToolTip.ForeColor = System.Drawing.SystemColors.WindowText;
            this.credHelpToolTip.InitialDelay = 100;
            this.credHelpToolTip.IsBalloon = true;
            this.credHelpToolTip.ReshowDelay = 20;
            // 
            // typeHelpToolTip
            // 
            this.typeHelpToolTip.AutomaticDelay = 100;
            this.typeHelpToolTip.AutoPopDelay = 10000;
            this.typeHelpToolTip.BackColor = System.Drawing.SystemColors.Control;
            this.typeHelpToolTip.ForeColor = System.Drawing.SystemColors.WindowText;
            this.typeHelpToolTip.InitialDelay = 100;
            this.typeHelpToolTip.IsBalloon = true;
            this.typeHelpToolTip.ReshowDelay = 20;
            // 
            // freqHelpToolTip
            // 
            this.freqHelpToolTip.AutomaticDelay = 100;
            this.freqHelpToolTip.AutoPopDelay = 10000;
            this.freqHelpToolTip.BackColor = System.Drawing.SystemColors.Control;
            this.freqHelpToolTip.ForeColor = System.Drawing.SystemColors.WindowText;
            this.freqHelpToolTip.InitialDelay = 100;
            this.freqHelpToolTip.IsBalloon = true;
            this.freqHelpToolTip.ReshowDelay = 20;
            // 
            // WelcomeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(50, 57, 69);
            this.ClientSize = new System.Drawing.Size(373, 552);
            this.Controls.Add(this.titlePanel);
            this.Controls.Add(this.mainContentPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WelcomeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Welcome";
            this.Load += new System.EventHandler(this.WelcomeForm_Load);
            this.mainContentPanel.ResumeLayout(false);
            this.mainContentPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.freqHelpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeHelpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.credHelpPictureBox)).EndInit();
            this.credentialsPanel.ResumeLayout(false);
            this.credentialsPanel.PerformLayout();
            this.updatePanel.ResumeLayout(false);
            this.updatePanel.PerformLayout();
            this.updateFrequencyPanel.ResumeLayout(false);
            this.updateFrequencyPanel.PerformLayout();
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel mainContentPanel;
        private System.Windows.Forms.Panel titlePanel;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Label crendentialsLabel;
        private System.Windows.Forms.Panel credentialsPanel;
        private System.Windows.Forms.Label usernameLabel;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.TextBox usernameTextBox;
        private System.Windows.Forms.Label updateTypeLabel;
        private System.Windows.Forms.Panel updatePanel;
        private System.Windows.Forms.ComboBox setNumberComboBox;
        private System.Windows.Forms.RadioButton setNumberRadioButton;
        private System.Windows.Forms.TextBox hostnameTextBox;
        private System.Windows.Forms.RadioButton hostnameRadioButton;
        private System.Windows.Forms.Label updateFrequencyLabel;
        private System.Windows.Forms.Panel updateFrequencyPanel;
        private System.Windows.Forms.Label frequencyLabel;
        private System.Windows.Forms.ComboBox updateFrequencyComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox credHelpPictureBox;
        private System.Windows.Forms.PictureBox typeHelpPictureBox;
        private System.Windows.Forms.PictureBox freqHelpPictureBox;
        private System.Windows.Forms.ToolTip credHelpToolTip;
        private System.Windows.Forms.ToolTip typeHelpToolTip;
        private System.Windows.Forms.ToolTip freqHelpToolTip;
        private System.Windows.Forms.Label statusLabel;
    }
}
