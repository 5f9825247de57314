using System.Drawing;
using System.Windows.Forms;

namespace eLibrary
{
    /// <summary>
    /// Tells that a newer version of eLibrary is out; webBrowser shows its details page.
    /// </summary>
    public class frmUpdates : Form
    {
        public WebBrowser webBrowser;

        public frmUpdates()
        {
            Label label = new Label();
            label.Text = "A new version of eLibrary is available. Its details:";
            label.Dock = DockStyle.Top;
            label.Height = 28;
            label.TextAlign = ContentAlignment.MiddleLeft;

            webBrowser = new WebBrowser();
            webBrowser.Dock = DockStyle.Fill;

            Button close = new Button();
            close.Text = "Close";
            close.Dock = DockStyle.Bottom;
            close.DialogResult = DialogResult.Cancel;

            this.Controls.Add(webBrowser);
            this.Controls.Add(label);
            this.Controls.Add(close);
            this.CancelButton = close;
            this.Text = "eLibrary Updates";
            this.ClientSize = new Size(600, 420);
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
