/*
 * Shows the list returned by Program.appData.getDirectories() and edits that list in place. Add
 * appends a folder picked in a FolderBrowserDialog unless the list already contains it. Remove
 * deletes the selected entries. After each change, updateList rebuilds the list box from the list.
 * The Close button only ends the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace eLibrary
{
    /// <summary>
    /// Edits the list of folders the library is scanned from.
    /// </summary>
    public class FolderMgmtForm : Form
    {
        private ListBox lstFolders;
        private Button btnAdd;
        private Button btnRemove;
        private Button btnClose;
        private FolderBrowserDialog fbdFolder;

        public FolderMgmtForm()
        {
            this.ClientSize = new Size(484, 224);

            this.lstFolders = new ListBox();
            // Several folders can be selected with Shift or Ctrl and removed together.
            this.lstFolders.SelectionMode = SelectionMode.MultiExtended;
            this.lstFolders.SetBounds(12, 12, 360, 200);
            this.lstFolders.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.btnAdd = new Button();
            this.btnAdd.Text = "Add...";
            this.btnAdd.SetBounds(384, 12, 88, 24);
            this.btnAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);

            this.btnRemove = new Button();
            this.btnRemove.Text = "Remove";
            this.btnRemove.SetBounds(384, 42, 88, 24);
            this.btnRemove.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);

            this.btnClose = new Button();
            this.btnClose.Text = "Close";
            this.btnClose.SetBounds(384, 188, 88, 24);
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.OK;

            this.fbdFolder = new FolderBrowserDialog();
            this.fbdFolder.Description = "Choose a folder of eBooks";

            this.Controls.Add(this.lstFolders);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnClose);
            // Enter and Escape both close the dialog through the Close button.
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Library Folders";

            // The box is filled once when the form opens and rebuilt after each change.
            updateList();
        }

        private void updateList()
        {
            // The box is rebuilt from scratch, so after each change it shows the list's current
            // entries in the list's own order.
            this.lstFolders.Items.Clear();
            foreach (string dir in Program.appData.getDirectories())
            {
                this.lstFolders.Items.Add(dir);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (this.fbdFolder.ShowDialog() == DialogResult.OK)
            {
                // A folder already in the list is not added twice; the box is refreshed either
                // way.
                if (!Program.appData.getDirectories().Contains(this.fbdFolder.SelectedPath))
                    Program.appData.getDirectories().Add(this.fbdFolder.SelectedPath);
                updateList();
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Only the application's list changes inside the loop; the list box, whose
            // SelectedItems are being enumerated, is rebuilt after the loop ends.
            foreach (string dir in this.lstFolders.SelectedItems)
            {
                Program.appData.getDirectories().Remove(dir);
            }
            updateList();
        }
    }
}
