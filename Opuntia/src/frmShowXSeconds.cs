using System;
using System.Drawing;
using System.Windows.Forms;

namespace Opuntia
{
    /// <summary>
    /// A message window that shows itself at once and closes itself after the given seconds.
    /// The caller can watch Visible to know when it has gone.
    /// </summary>
    public class frmShowXSeconds : Form
    {
        private Timer timerClose = new Timer();

        public frmShowXSeconds(string sTitle, string sText, int iSeconds)
        {
            this.Text = sTitle;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ClientSize = new Size(400, 100);

            Label lblText = new Label();
            lblText.Text = sText;
            lblText.Dock = DockStyle.Fill;
            lblText.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(lblText);

            timerClose.Interval = iSeconds * 1000;
            timerClose.Tick += new EventHandler(timerClose_Tick);
            timerClose.Start();
            this.Show();
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            timerClose.Stop();
            timerClose.Dispose();
            this.Close();
        }
    }
}
