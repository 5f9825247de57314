/*
 * Runs a wizard that copies or moves chosen library books' files into a folder, optionally
 * renaming them. Books come from the constructor's list and from drag-and-drop, and each is
 * reloaded by ISBN and shown as a tile whose Tag holds that ISBN. The page handlers keep the
 * wizard on the current page while the list is empty or the destination is missing. Showing the
 * export page passes the ISBNs to the background worker, which hands each book to
 * BookFilesRenaming. Failed files come back as rows in ProgressDT, which feeds the grid, and
 * cancelling waits for the worker to stop.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DataObjects;
using eLibrary.Data_Modules;
using eLibrary.Display_Modules;
using WizardControl;
using System.ComponentModel;

namespace eLibrary.Library_Modules
{
    public partial class frmExportBooks : Form
    {
        private List<DbBook> bookList;
        /// <summary>
        /// Cover thumbnails keyed by ISBN. The list lives for the whole form, so a cover added once
        /// is reused by later drops.
        /// </summary>
        private ImageList oLargeImageList;
        private LibraryDal myBooksDb;
        /// <summary>
        /// Each row holds two strings, the file and the status. ProgressChanged adds the string
        /// array from DoWork positionally, so that array must keep this column order.
        /// </summary>
        private DataTable ProgressDT;

        public frmExportBooks(List<DbBook> StartingList, LibraryDal oLibraryDal)
        {
            this.InitializeComponent();
            this.SetControlsText();
            this.bookList = StartingList;
            this.myBooksDb = oLibraryDal;
            this.ProgressDT = new DataTable();
            // Columns are added before the table is bound to the grid, so the grid generates one
            // column for each.
            ProgressDT.Columns.Add(new DataColumn(eLibrary.Strings.Language.frmExportBooks_Coloumn_File, typeof(String)));
            ProgressDT.Columns.Add(new DataColumn(eLibrary.Strings.Language.frmExportBooks_Coloumn_Reason, typeof(String)));
            this.dataGridView1.DataSource = ProgressDT;
        }

        private void frmExportBooks_Load(object sender, EventArgs e)
        {
            oLargeImageList = new ImageList();
            oLargeImageList.ImageSize = new Size(84, 125);
            listViewBooksToExport.LargeImageList = oLargeImageList;
            listViewBooksToExport.View = View.Tile;
            listViewBooksToExport.TileSize = new Size(220, 140);

            listViewBooksToExport.Columns.Add(Strings.Language.BookListControl_Coloumn_Title, 350);
            listViewBooksToExport.Columns.Add(Strings.Language.BookListControl_Coloumn_Author, 200);
            listViewBooksToExport.Columns.Add(Strings.Language.BookListControl_Coloumn_Publisher, 100);

            // The checkbox is already unchecked, so this assignment raises no CheckedChanged. The
            // direct call below is what disables the naming controls at start.
            checkBoxRenameFiles.Checked = false;
            checkBoxRenameFiles_CheckedChanged(null, null);

            LoadLibrary(bookList);
        }

        /// <summary>
        /// Adds one tile per given book without checking the list for duplicates. The drop handler
        /// filters those out before calling here.
        /// </summary>
        private void LoadLibrary(List<DbBook> Books)
        {
            foreach (DbBook book in Books)
            {
                // Tiles use the record fetched from the library by ISBN, not the passed object, so
                // titles and cover paths come from the database.
                DbBook oBook = myBooksDb.GetBookByISBN(book.ISBN, false);
                if (!oLargeImageList.Images.ContainsKey(oBook.ISBN))
                {
                    try
                    {
                        // An empty image path falls back to the blank resource. A set but
                        // unreadable path lands in the catch below.
                        Image bookImage = oBook.ImagePath.Equals(string.Empty) ? MyResources.blank : Image.FromFile(oBook.ImagePath);
                        var szRectangle = new Rectangle(new Point(0, 0), oLargeImageList.ImageSize);
                        var rectangle = ImageHandling.GetScaledRectangle(bookImage, szRectangle);
                        var resized = ImageHandling.GetResizedImage(bookImage, rectangle);
                        oLargeImageList.Images.Add(oBook.ISBN, resized);
                        bookImage.Dispose();

                    }
                    catch (Exception ex) when (ex is FileNotFoundException || ex is OutOfMemoryException)
                    {
                        // OutOfMemoryException is how Image.FromFile reports a file that is no picture.
                        Trace.WriteLine(ex.GetType().Name + ": " + oBook.ImagePath + " wan't read");
                        Image bookImage = MyResources.blank;
                        var szRectangle = new Rectangle(new Point(0, 0), oLargeImageList.ImageSize);
                        var rectangle = ImageHandling.GetScaledRectangle(bookImage, szRectangle);
                        var resized = ImageHandling.GetResizedImage(bookImage, rectangle);
                        oLargeImageList.Images.Add(oBook.ISBN, resized);
                    }
                }

                // The last argument is the image key, matching the ISBN key given to the cover.
                // The Tag also keeps the ISBN, which later drops compare against and which the
                // export reads.
                var oItem = new ListViewItem(new[] { oBook.Title, oBook.Authors, oBook.Publication }, oBook.ISBN);
                oItem.Tag = oBook.ISBN;
                listViewBooksToExport.Items.Add(oItem);

            }
        }

        private void buttonRemoveSelectedBooks_Click(object sender, EventArgs e)
        {

            // Always removes the first selected item. Each removal shrinks SelectedItems, so
            // enumerating it with foreach would fail on the changed collection.
            while (listViewBooksToExport.SelectedItems.Count > 0)
            {
                listViewBooksToExport.Items.Remove(listViewBooksToExport.SelectedItems[0]);
            }

        }

        private void checkBoxRenameFiles_CheckedChanged(object sender, EventArgs e)
        {
            fileNamingConvention1.Enabled = checkBoxRenameFiles.Checked;
        }

        private void listViewBooksToExport_DragDrop(object sender, DragEventArgs e)
        {

            // Only a List<DbBook> payload is accepted. Any other data returns here without
            // changing the list.
            object oData = e.Data.GetData(typeof(List<DbBook>));

            if (oData == null)
            {
                return;
            }

            var newBookList = new List<DbBook>();

            // A dropped book is skipped when an existing tile's Tag equals its ISBN. For example,
            // dropping ISBNs A and B onto a list holding A loads only B.
            foreach (DbBook book in ((List<DbBook>)oData))
            {
                var found = false;
                foreach (ListViewItem item in this.listViewBooksToExport.Items)
                {

                    if (item.Tag.ToString().Equals(book.ISBN))
                    {
                        found = true;
                        break;
                    }

                }
                if (found) continue;

                newBookList.Add(book);
            }

            this.LoadLibrary(newBookList);
        }

        private void listViewBooksToExport_DragEnter(object sender, DragEventArgs e)
        {
            // Any other data type gets None, so the drop handler only runs for a book list.
            if (e.Data.GetDataPresent(typeof(List<DbBook>))) e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void wizardPageSelectBooks_Validating(object sender, CancelEventArgs e)
        {

        }

        private void wizardPageExport_CloseFromNext(object sender, PageEventArgs e)
        {

        }

        private void wizardPageSelectBooks_CloseFromNext(object sender, PageEventArgs e)
        {
            if (listViewBooksToExport.Items.Count == 0)
            {
                MessageBox.Show(this, Strings.Language.frmExportBooks_MsgBox_SelectBooks_Text,
                                Strings.Language.frmExportBooks_MsgBox_SelectBooks_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Pointing the target page back at this page keeps the wizard here until at least
                // one book is listed.
                e.Page = wizardPageSelectBooks;
            }
        }

        private void wizardPageDestination_CloseFromNext(object sender, PageEventArgs e)
        {
            // An empty path and a path that does not exist get different messages. Either way the
            // wizard stays on this page.
            if (textBoxDestinationPath.Text.Length == 0)
            {
                MessageBox.Show(this, Strings.Language.frmExportBooks_MsgBox_MissingPath_Text,
                                Strings.Language.frmExportBooks_MsgBox_MissingPath_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Page = wizardPageDestination;
            }
            else
                if (!Directory.Exists(textBoxDestinationPath.Text))
                {
                    MessageBox.Show(this, Strings.Language.frmExportBooks_MsgBox_InvalidPath_Text,
                                    Strings.Language.frmExportBooks_MsgBox_InvalidPath_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Page = wizardPageDestination;
                }
        }

        private void buttonChooseDestination_Click(object sender, EventArgs e)
        {
            DialogResult result = folderBrowserDialog1.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                textBoxDestinationPath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void wizardPageExport_ShowFromNext(object sender, EventArgs e)
        {
            // Both buttons are locked while exporting. RunWorkerCompleted turns only Next back on,
            // so Back stays disabled afterwards.
            wizardExport.BackEnabled = false;
            wizardExport.NextEnabled = false;
            var isbnList = new List<string>();
            foreach (ListViewItem item in listViewBooksToExport.Items)
            {
                // The ISBNs are copied out on the UI thread and passed as the worker argument, so
                // DoWork never enumerates the list view.
                isbnList.Add(item.Tag.ToString());
            }
            backgroundWorkerExporter.RunWorkerAsync(isbnList);
        }


        private void backgroundWorkerExporter_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown inside DoWork arrives here as e.Error. Next is re-enabled either
            // way.
            if (e.Error != null)
                MessageBox.Show(this, e.Error.Message, Strings.Language.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            wizardExport.NextEnabled = true;
        }

        private void backgroundWorkerExporter_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            progressBarExportProgress.Value = e.ProgressPercentage;
            if (e.UserState != null)
            {
                // The UserState is the two-string array {file, status} built in DoWork. Successful
                // results report no state, so they only move the bar.
                ProgressDT.Rows.Add((string[])e.UserState);
                dataGridView1.Update();
            }

        }

        private void backgroundWorkerExporter_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;
            var isbnList = (List<string>)e.Argument;
            int bookCounter = 0;
            foreach (string isbn in isbnList)
            {
                // Cancellation is checked only between books, so a book already being moved is
                // finished first.
                if (worker.CancellationPending) return;
                bookCounter++;

                // Rename settings are rebuilt for each book from the rename page's current values.
                var renamer = new BookFilesRenaming(myBooksDb.GetBookByISBN(isbn, false), myBooksDb);
                var renameSettings = new RenameSettings();

                renameSettings.AutoRenameFiles = checkBoxRenameFiles.Checked;
                renameSettings.FileRenameDelimiter = fileNamingConvention1.WordsDelimiter;
                renameSettings.FilesRenameConvention = fileNamingConvention1.UseNamingConvention;

                var result = renamer.MoveBook(textBoxDestinationPath.Text, renameSettings);
                foreach (var item in result)
                {
                    // The percentage is based on the books finished, not on files. For example,
                    // with 3 books every result of the second book reports (2*100)/3 = 66, and the
                    // last book reports 100.
                    int percentDone = (bookCounter * 100) / isbnList.Count;
                    if (!item.status.Equals(BookFilesRenaming.RenameStatus.OK))
                    {
                        // Each non-OK result adds a grid row with the old file name and the status
                        // name.
                        worker.ReportProgress(percentDone, new string[] { item.oldPath.File , item.status.ToString() });
                    }
                    else
                    {
                        worker.ReportProgress(percentDone);
                    }
                }


            }
        }

        private void wizardExport_CloseFromCancel(object sender, CancelEventArgs e)
        {
            if (backgroundWorkerExporter.IsBusy)
            {
                // CancelAsync only sets CancellationPending, which DoWork sees at its next book.
                backgroundWorkerExporter.CancelAsync();

                while (backgroundWorkerExporter.IsBusy)
                {
                    // IsBusy clears only when the worker's completion, posted to the UI thread, is
                    // processed. Pumping messages here lets that run, along with any pending
                    // progress updates, before the form closes.
                    Application.DoEvents();
                }

            }

        }
    }
}
