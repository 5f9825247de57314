/*
 * A fixed confirmation dialog. The caller fills the public label with the question and reads the
 * public deleteFromFile check box after ShowDialog returns OK. The box starts unchecked unless the
 * caller sets it. OK and Cancel close the dialog through their DialogResult, with no handler code.
 */
using System.Drawing;
using System.Windows.Forms;

namespace eLibrary
{
    /// <summary>
    /// Asks to confirm the removal of a book from the library, and whether its file is deleted too.
    /// </summary>
    public class frmEbookRemove : Form
    {
        public Label label;
        public CheckBox deleteFromFile;

        public frmEbookRemove()
        {
            this.label = new Label();
            // AutoEllipsis cuts a text too long for the 376 by 36 box, such as a long title, with
            // an ellipsis instead of overflowing.
            this.label.AutoEllipsis = true;
            this.label.SetBounds(12, 12, 376, 36);

            this.deleteFromFile = new CheckBox();
            this.deleteFromFile.Text = "Also delete the file from the disk";
            this.deleteFromFile.SetBounds(12, 52, 376, 22);

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.SetBounds(220, 84, 80, 24);
            btnOK.DialogResult = DialogResult.OK;

            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(308, 84, 80, 24);
            btnCancel.DialogResult = DialogResult.Cancel;

            this.Controls.Add(this.label);
            this.Controls.Add(this.deleteFromFile);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            // These let Enter confirm and Escape cancel.
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(400, 120);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Remove eBook";
        }
    }
}
