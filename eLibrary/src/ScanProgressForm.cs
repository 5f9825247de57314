/*
 * Shows scan progress in a fixed tool window that has no control box, so the user cannot close it
 * from its title bar. As a ScanHandler, it takes one call per book file from the scanning code. A
 * call made from another thread is passed to the UI thread with Invoke, which blocks the scanner
 * until the label and bar are updated. reset clears both before the window is reused for a new
 * scan.
 */
using System.Drawing;
using System.Windows.Forms;

namespace eLibrary
{
    /// <summary>
    /// Shown while the library folders are scanned: the file being added and the share done.
    /// </summary>
    public class ScanProgressForm : Form, ScanHandler
    {
        /// <summary>
        /// Has the same signature as ebookAdded, so Invoke can run that same method again on the UI
        /// thread and pass its bool result back.
        /// </summary>
        delegate bool EbookAddedCallback(float percent, string filename);

        private ProgressBar progress;
        private Label lblFile;

        public ScanProgressForm()
        {
            this.lblFile = new Label();
            this.lblFile.AutoEllipsis = true;
            this.lblFile.SetBounds(12, 12, 396, 20);

            this.progress = new ProgressBar();
            this.progress.SetBounds(12, 40, 396, 22);
            this.progress.Minimum = 0;
            // The bar's range is 0 to 100, so percent is used as it comes; a value outside that
            // range makes the Value assignment throw ArgumentOutOfRangeException.
            this.progress.Maximum = 100;

            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.progress);
            this.ClientSize = new Size(420, 76);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.Text = "Scanning the collection...";
        }

        public void reset()
        {
            this.progress.Value = 0;
            this.lblFile.Text = "";
        }

        /// <summary>
        /// Called from the scanning thread for each book file.
        /// </summary>
        public bool ebookAdded(float percent, string filename)
        {
            if (this.InvokeRequired)
            {
                // Invoke waits for the UI thread and returns its boxed result, so the scanner gets
                // the same bool it would get from a direct call.
                return (bool)this.Invoke(new EbookAddedCallback(ebookAdded), percent, filename);
            }

            // The cast drops the fraction, so 42.9 shows as 42. The method then returns true in
            // every case, so this window never stops a scan.
            this.progress.Value = (int)percent;
            this.lblFile.Text = filename;
            return true;
        }
    }
}
