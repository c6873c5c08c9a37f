using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace HomingBeacon.GUI.Forms
{
    /// <summary> A small modal message box in the look of the other forms. </summary>
    public partial class InfoForm : Form
    {
        private InfoForm(string title, string message)
        {
            InitializeComponent();
            this.titleLabel.Text = title;
            this.Text = title;
            this.messageLabel.Text = message;
            // The box grows with its wrapped text; the OK button stays below the last line.
            this.messageLabel.Height = TextRenderer.MeasureText(message, this.messageLabel.Font,
                new Size(this.messageLabel.Width, 0), TextFormatFlags.WordBreak).Height;
            this.okButton.Top = this.messageLabel.Bottom + 12;
            this.contentPanel.Height = this.okButton.Bottom + 10;
            this.ClientSize = new Size(this.ClientSize.Width, this.contentPanel.Bottom + 1);
        }

        /// <summary> Shows one message. </summary>
        public static void ShowInfoBox(string message)
        {
            ShowBox("Information", message);
        }

        /// <summary> Shows each item on its own line; with separateHeading the first item stands apart as a heading. </summary>
        public static void ShowMultilineInfoBox(List<string> lines, bool separateHeading)
        {
            List<string> shown = new List<string>(lines);
            if (separateHeading && shown.Count > 1)
            {
                shown.Insert(1, String.Empty);
            }
            ShowBox("Information", String.Join(Environment.NewLine, shown));
        }

        /// <summary> Shows an error message with its code from HBErrorCodes. </summary>
        public static void ShowErrorBox(string message, int errorCode)
        {
            ShowBox("Error", String.Format("{0}{1}{1}Error code: {2}", message, Environment.NewLine, errorCode));
        }

        private static void ShowBox(string title, string message)
        {
            using (InfoForm box = new InfoForm(title, message))
            {
                box.ShowDialog();
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
