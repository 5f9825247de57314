/*
 * A borderless white start-up window: a large centred title fills the form, and a one-line status
 * label runs along its bottom. As an ISplashForm, it lets Splasher change the status text while
 * start-up work runs on the same thread.
 */
using System.Drawing;
using System.Windows.Forms;

namespace eLibrary
{
    /// <summary>
    /// The start-up splash screen, with its status line at the bottom left corner.
    /// </summary>
    public class SplashForm : Form, ISplashForm
    {
        private Label lblStatus;

        public SplashForm()
        {
            Label lblTitle = new Label();
            lblTitle.Text = "eLibrary";
            lblTitle.Font = new Font(FontFamily.GenericSansSerif, 24F, FontStyle.Bold);
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.Dock = DockStyle.Fill;

            this.lblStatus = new Label();
            this.lblStatus.Dock = DockStyle.Bottom;
            this.lblStatus.Height = 20;
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;

            // The Fill title is added before the Bottom label, so docking gives the label its
            // 20-pixel strip first and the title fills the rest.
            this.Controls.Add(lblTitle);
            this.Controls.Add(this.lblStatus);
            this.ClientSize = new Size(360, 180);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = Color.White;
            this.ShowInTaskbar = false;
            this.Text = "eLibrary";
        }

        public void SetStatusInfo(string NewStatusInfo)
        {
            this.lblStatus.Text = NewStatusInfo;
            // Refresh repaints the label at once instead of waiting for the message loop, which is
            // busy with start-up work while this screen is shown.
            this.lblStatus.Refresh();
        }
    }
}
