/*
 * Builds a fixed summary of the library in the constructor. One pass over
 * Program.appData.getLibrary() counts PDF and CHM books and books whose metadata has catalogue
 * data, and sums their sizes. The text is set once, so it does not follow changes made while the
 * dialog is open.
 */
using System.Drawing;
using System.Windows.Forms;

namespace eLibrary
{
    /// <summary>
    /// The library's figures: its books by type, their total size and how many have catalogue data.
    /// </summary>
    public class frmStatistics : Form
    {
        private Label lblStats;

        public frmStatistics()
        {
            // The eBooks line comes from getEbooksCount, not from this loop. A book of any other
            // type adds to neither count, so PDF plus CHM need not equal that line.
            int pdf = 0, chm = 0, withInfo = 0;
            long size = 0;

            foreach (Ebook e in Program.appData.getLibrary())
            {
                if (e.getType() == EBOOKTYPE.PDF)
                    pdf++;
                if (e.getType() == EBOOKTYPE.CHM)
                    chm++;
                if (e.getMetadata().hasDBInfo())
                    withInfo++;
                size += e.getSize();
            }

            this.lblStats = new Label();
            this.lblStats.SetBounds(12, 12, 276, 90);
            this.lblStats.Text = "eBooks : " + Program.appData.getEbooksCount() + "\r\n" +
                "PDF eBooks : " + pdf + "\r\n" +
                "CHM eBooks : " + chm + "\r\n" +
                "Total size : " + MainForm.humanReadable(size) + "\r\n" +
                "eBooks with catalogue data : " + withInfo;

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.SetBounds(208, 108, 80, 24);
            btnOK.DialogResult = DialogResult.OK;

            this.Controls.Add(this.lblStats);
            this.Controls.Add(btnOK);
            this.AcceptButton = btnOK;
            // OK is both the accept and the cancel button, so Enter and Escape each close the
            // dialog with OK.
            this.CancelButton = btnOK;
            this.ClientSize = new Size(300, 144);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Library Statistics";
        }
    }
}
