/*
 * Builds a small modal choice between two catalogues as a pair of radio buttons, with ISBNdb
 * checked from the start. The caller shows the form and, after DialogResult.OK, reads DBChoice,
 * which maps the checked button to one of the two constants that DBForm compares against.
 */
using System.Drawing;
using System.Windows.Forms;

namespace eLibrary
{
    /// <summary>
    /// Asks which catalogue a book is looked up in before the search window opens.
    /// </summary>
    public class DBChoiceForm : Form
    {
        /// <summary>
        /// These are the values that DBForm's choice argument is compared with; DBForm treats any
        /// value other than AMAZON as ISBNdb.
        /// </summary>
        public const int ISBNDB = 0;
        public const int AMAZON = 1;

        private RadioButton rbIsbndb = new RadioButton();
        private RadioButton rbAmazon = new RadioButton();

        /// <summary>
        /// The chosen catalogue: ISBNDB or AMAZON.
        /// </summary>
        public int DBChoice
        {
            // Only the Amazon button is tested. Radio buttons in one container uncheck each other,
            // so when Amazon is not checked, ISBNdb is.
            get { return rbAmazon.Checked ? AMAZON : ISBNDB; }
        }

        public DBChoiceForm()
        {
            Label label = new Label();
            label.Text = "Search the book in:";
            label.SetBounds(12, 12, 250, 20);

            rbIsbndb.Text = "ISBNdb (isbndb.com)";
            rbIsbndb.SetBounds(24, 36, 240, 22);
            rbIsbndb.Checked = true;

            rbAmazon.Text = "Amazon";
            rbAmazon.SetBounds(24, 60, 240, 22);

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(104, 96, 75, 25);

            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(188, 96, 75, 25);

            this.Controls.AddRange(new Control[] { label, rbIsbndb, rbAmazon, btnOK, btnCancel });
            // Enter confirms and Escape cancels. The buttons' DialogResult closes the modal form
            // without needing a click handler.
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Text = "Choose a catalogue";
            this.ClientSize = new Size(276, 133);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
        }
    }
}
