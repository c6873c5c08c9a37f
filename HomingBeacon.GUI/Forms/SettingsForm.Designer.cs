using System.Drawing;
using System.Windows.Forms;

namespace HomingBeacon.GUI.Forms
{
    partial class SettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.titleLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.saveButton = new System.Windows.Forms.Button();
            this.updateFrequencyLabel = new System.Windows.Forms.Label();
            this.updateFrequencyComboBox = new System.Windows.Forms.ComboBox();
            this.frequencyLabel = new System.Windows.Forms.Label();
            this.updateFrequencyPanel = new System.Windows.Forms.Panel();
            this.updateTypeLabel = new System.Windows.Forms.Label();
            this.crendentialsLabel = new System.Windows.Forms.Label();
            this.hostnameRadioButton = new System.Windows.Forms.RadioButton();
            this.hostnameTextBox = new System.Windows.Forms.TextBox();
            this.setNumberRadioButton = new System.Windows.Forms.RadioButton();
            this.setNumberComboBox = new System.Windows.Forms.ComboBox();
            this.updatePanel = new System.Windows.Forms.Panel();
            this.credentialsPanel = new System.Windows.Forms.Panel();
            this.usernameLabel = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.usernameTextBox = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.titlePanel.SuspendLayout();
            this.updateFrequencyPanel.SuspendLayout();
            this.updatePanel.SuspendLayout();
            this.credentialsPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.ForeColor = System.Drawing.Color.Black;
            this.titleLabel.Location = new System.Drawing.Point(6, 5);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(146, 19);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "Account Settings";
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(180)))), ((int)(((byte)(209)))));
            this.closeButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(180)))), ((int)(((byte)(209)))));
            this.closeButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
            this.closeButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.closeButton.Image = global::HomingBeacon.GUI.Properties.Resources.close;
            this.closeButton.Location = new System.Drawing.Point(339, 4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(20, 20);
            this.closeButton.TabIndex = 15;
            this.closeButton.TabStop = false;
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(180)))), ((int)(((byte)(209)))));
            this.titlePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.titlePanel.Controls.Add(this.closeButton);
            this.titlePanel.Controls.Add(this.titleLabel);
            this.titlePanel.Location = new System.Drawing.Point(1, 1);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(371, 30);
            this.titlePanel.TabIndex = 13;
            // 
            // saveButton
            // 
            this.saveButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(180)))), ((int)(((byte)(209)))));
            this.saveButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveButton.ForeColor = System.Drawing.Color.Black;
            this.saveButton.Location = new System.Drawing.Point(284, 369);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 11;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // updateFrequencyLabel
            // 
            this.updateFrequencyLabel.AutoSize = true;
            this.updateFrequencyLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateFrequencyLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.updateFrequencyLabel.Location = new System.Drawing.Point(9, 285);
            this.updateFrequencyLabel.Name = "updateFrequencyLabel";
            this.updateFrequencyLabel.Size = new System.Drawing.Size(156, 19);
            this.updateFrequencyLabel.TabIndex = 9;
            this.updateFrequencyLabel.Text = "Update Frequency";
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
            // frequencyLabel
            // 
            this.frequencyLabel.AutoSize = true;
            this.frequencyLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.frequencyLabel.Location = new System.Drawing.Point(3, 20);
            this.frequencyLabel.Name = "frequencyLabel";
            this.frequencyLabel.Size = new System.Drawing.Size(178, 19);
            this.frequencyLabel.TabIndex = 10;
            this.frequencyLabel.Text = "Frequency (in minutes):";
            this.frequencyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // updateFrequencyPanel
            // 
            this.updateFrequencyPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.updateFrequencyPanel.Controls.Add(this.frequencyLabel);
            this.updateFrequencyPanel.Controls.Add(this.updateFrequencyComboBox);
            this.updateFrequencyPanel.Location = new System.Drawing.Point(6, 296);
            this.updateFrequencyPanel.Name = "updateFrequencyPanel";
            this.updateFrequencyPanel.Size = new System.Drawing.Size(353, 62);
            this.updateFrequencyPanel.TabIndex = 7;
            // 
            // updateTypeLabel
            // 
            this.updateTypeLabel.AutoSize = true;
            this.updateTypeLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateTypeLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.updateTypeLabel.Location = new System.Drawing.Point(9, 124);
            this.updateTypeLabel.Name = "updateTypeLabel";
            this.updateTypeLabel.Size = new System.Drawing.Size(113, 19);
            this.updateTypeLabel.TabIndex = 8;
            this.updateTypeLabel.Text = "Update Type";
            // 
            // crendentialsLabel
            // 
            this.crendentialsLabel.AutoSize = true;
            this.crendentialsLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crendentialsLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.crendentialsLabel.Location = new System.Drawing.Point(9, 12);
            this.crendentialsLabel.Name = "crendentialsLabel";
            this.crendentialsLabel.Size = new System.Drawing.Size(186, 19);
            this.crendentialsLabel.TabIndex = 7;
            this.crendentialsLabel.Text = "ChangeIP Credentials";
            // 
            // hostnameRadioButton
            // 
            this.hostnameRadioButton.AutoSize = true;
            this.hostnameRadioButton.Checked = true;
            this.hostnameRadioButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hostnameRadioButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hostnameRadioButton.Location = new System.Drawing.Point(7, 14);
            this.hostnameRadioButton.Name = "hostnameRadioButton";
            this.hostnameRadioButton.Size = new System.Drawing.Size(82, 23);
            this.hostnameRadioButton.TabIndex = 0;
            this.hostnameRadioButton.TabStop = true;
            this.hostnameRadioButton.Text = "Domain";
            this.hostnameRadioButton.UseVisualStyleBackColor = true;
            this.hostnameRadioButton.CheckedChanged += new System.EventHandler(this.hostnameRadioButton_CheckedChanged);
            // 
            // hostnameTextBox
            // 
            this.hostnameTextBox.Location = new System.Drawing.Point(27, 43);
            this.hostnameTextBox.Name = "hostnameTextBox";
            this.hostnameTextBox.Size = new System.Drawing.Size(175, 21);
            this.hostnameTextBox.TabIndex = 4;
            // 
            // setNumberRadioButton
            // 
            this.setNumberRadioButton.AutoSize = true;
            this.setNumberRadioButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.setNumberRadioButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setNumberRadioButton.Location = new System.Drawing.Point(7, 70);
            this.setNumberRadioButton.Name = "setNumberRadioButton";
            this.setNumberRadioButton.Size = new System.Drawing.Size(49, 23);
            this.setNumberRadioButton.TabIndex = 5;
            this.setNumberRadioButton.Text = "Set";
            this.setNumberRadioButton.UseVisualStyleBackColor = true;
            this.setNumberRadioButton.CheckedChanged += new System.EventHandler(this.setNumberRadioButton_CheckedChanged);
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
            // updatePanel
            // 
            this.updatePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.updatePanel.Controls.Add(this.setNumberComboBox);
            this.updatePanel.Controls.Add(this.setNumberRadioButton);
            this.updatePanel.Controls.Add(this.hostnameTextBox);
            this.updatePanel.Controls.Add(this.hostnameRadioButton);
            this.updatePanel.Location = new System.Drawing.Point(6, 135);
            this.updatePanel.Name = "updatePanel";
            this.updatePanel.Size = new System.Drawing.Size(353, 136);
            this.updatePanel.TabIndex = 6;
            // 
            // credentialsPanel
            // 
            this.credentialsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.credentialsPanel.Controls.Add(this.usernameLabel);
            this.credentialsPanel.Controls.Add(this.passwordLabel);
            this.credentialsPanel.Controls.Add(this.passwordTextBox);
            this.credentialsPanel.Controls.Add(this.usernameTextBox);
            this.credentialsPanel.Location = new System.Drawing.Point(6, 22);
            this.credentialsPanel.Name = "credentialsPanel";
            this.credentialsPanel.Size = new System.Drawing.Size(353, 89);
            this.credentialsPanel.TabIndex = 5;
            // 
            // usernameLabel
            // 
            this.usernameLabel.AutoSize = true;
            this.usernameLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.saveButton);
            this.panel1.Controls.Add(this.crendentialsLabel);
            this.panel1.Controls.Add(this.credentialsPanel);
            this.panel1.Controls.Add(this.updateTypeLabel);
            this.panel1.Controls.Add(this.updatePanel);
            this.panel1.Controls.Add(this.updateFrequencyLabel);
            this.panel1.Controls.Add(this.updateFrequencyPanel);
            this.panel1.Location = new System.Drawing.Point(1, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(371, 403);
            this.panel1.TabIndex = 14;
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(57)))), ((int)(((byte)(69)))));
            this.ClientSize = new System.Drawing.Size(373, 434);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.titlePanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.Control;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Account Settings";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.updateFrequencyPanel.ResumeLayout(false);
            this.updateFrequencyPanel.PerformLayout();
            this.updatePanel.ResumeLayout(false);
            this.updatePanel.PerformLayout();
            this.credentialsPanel.ResumeLayout(false);
            this.credentialsPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Label titleLabel;
        private Button closeButton;
        private Panel titlePanel;
        private Button saveButton;
        private Label updateFrequencyLabel;
        private ComboBox updateFrequencyComboBox;
        private Label frequencyLabel;
        private Panel updateFrequencyPanel;
        private Label updateTypeLabel;
        private Label crendentialsLabel;
        private RadioButton hostnameRadioButton;
        private TextBox hostnameTextBox;
        private RadioButton setNumberRadioButton;
        private ComboBox setNumberComboBox;
        private Panel updatePanel;
        private Panel credentialsPanel;
        private Label usernameLabel;
        private Label passwordLabel;
        private TextBox passwordTextBox;
        private TextBox usernameTextBox;
        private Panel panel1;
    }
}
