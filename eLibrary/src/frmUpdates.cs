using System;
using System.Drawing;
using System.Windows.Forms;

namespace eLibrary
{
    /// <summary>
    /// Tells that a newer version of eLibrary is out; webBrowser shows its details page, whose
    /// address is written above it too (Mono's WebBrowser draws nothing).
    /// </summary>
    public class frmUpdates : Form
    {
        /// <summary>
        /// A WebBrowser that remembers the last address it was sent to.
        /// </summary>
        public class DetailsBrowser : WebBrowser
        {
            public string Address = "";

            public new void Navigate(string url)
            {
                Address = url;
                base.Navigate(url);
            }
        }

        public DetailsBrowser webBrowser;
        private TextBox address;

        public frmUpdates()
        {
            Label label = new Label();
            label.Text = "A new version of eLibrary is available. Its details:";
            label.Dock = DockStyle.Top;
            label.Height = 24;
            label.TextAlign = ContentAlignment.MiddleLeft;

            address = new TextBox();
            address.ReadOnly = true;
            address.Dock = DockStyle.Top;

            webBrowser = new DetailsBrowser();
            webBrowser.Dock = DockStyle.Fill;

            Button close = new Button();
            close.Text = "Close";
            close.Dock = DockStyle.Bottom;
            close.DialogResult = DialogResult.Cancel;

            this.Controls.Add(webBrowser);
            this.Controls.Add(address);
            this.Controls.Add(label);
            this.Controls.Add(close);
            this.CancelButton = close;
            this.Text = "eLibrary Updates";
            this.ClientSize = new Size(600, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(frmUpdates_Load);
        }

        private void frmUpdates_Load(object sender, EventArgs e)
        {
            address.Text = webBrowser.Address;
        }
    }
}
