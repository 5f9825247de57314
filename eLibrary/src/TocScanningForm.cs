/*
 * A small tool window holding only a centred message that the table of contents is being read. It
 * has no buttons and no code of its own that closes it, so whoever shows it must also close it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace eLibrary
{
    /// <summary>
    /// Shown while a book's table of contents is being read.
    /// </summary>
    public class TocScanningForm : Form
    {
        public TocScanningForm()
        {
            Label label = new Label();
            label.Text = "Reading the table of contents...";
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(label);
            this.Text = "eLibrary";
            this.ClientSize = new Size(260, 60);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
        }
    }
}
