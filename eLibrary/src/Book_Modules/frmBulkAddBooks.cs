/*
 * Lets the user gather ebook files into rows of a typed data set, fetch each book's details by
 * ISBN in the background, and save the results to the library. Browsing, merging and splitting
 * build rows whose Files value is a newline-separated list of paths, each starting with
 * ShouldCrawl false. The Go button starts a BackgroundWorker that fills a detached copy of each
 * unprocessed row and passes the copy together with the original through ReportProgress; the
 * progress handler then copies the results onto the bound original on the UI thread. ShouldCrawl
 * marks a row as fetched, so later runs skip it and Save to Library only stores those rows. The
 * harvester choice, the tag option and the stop flag are fields set on the UI thread and read by
 * the worker.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using eLibrary.Harvester.Google;
using System.Drawing;
using System.Web;

namespace eLibrary.Book_Modules
{
    public partial class frmBulkAddBooks : Form
    {
        #region Members
        //member
        public bool AddedBooks;
        /// <summary>
        /// Created in the Load handler; DoWork builds its own local guesser instead of using this
        /// one.
        /// </summary>
        private IsbnGuesser isbnGuesser;
        /// <summary>
        /// Set to true by the Go button while the worker is busy. DoWork checks this flag, not
        /// CancellationPending, at several points and returns as soon as it sees it.
        /// </summary>
        private bool bStopDownload;
        private Data_Modules.LibraryDal myLibraryDal;
        /// <summary>
        /// Chosen from the checked Data Source menu item each time Go starts a run; DoWork calls
        /// DownloadBookInfo on it for every row that has an ISBN.
        /// </summary>
        private eLibrary.Harvester.IInfoHarvester BookInfoHarvester = null;
        /// <summary>
        /// A snapshot of the Include Amazon Tags menu item, taken when Go starts a run. Toggling
        /// the menu during a run has no effect, and AddGoogleTags on save uses the value from the
        /// last run.
        /// </summary>
        private bool bFetchAmazonTags = false;
        #endregion

        #region c'tor

        /// <summary>
        /// InitializeComponent must run first so the controls exist before SetControlsText replaces
        /// their designer texts with localized strings and the harvester items are added to the
        /// Data Source menu.
        /// </summary>
        public frmBulkAddBooks(Data_Modules.LibraryDal LibraryDAL)
        {
            myLibraryDal = LibraryDAL;
            
            InitializeComponent();

            SetControlsText();

            // Set up harvester selecter
            List<eLibrary.Harvester.IInfoHarvester> harvesters = eLibrary.Harvester.HarvesterController.GetHarvestersList();

            // Reversing and then inserting each item at index 0 restores the original order above
            // the separator: for harvesters A, B, C the list becomes C, B, A, and the inserts give
            // A, B, C, separator, Include Amazon Tags.
            harvesters.Reverse();

            foreach (eLibrary.Harvester.IInfoHarvester harvester in harvesters)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(harvester.DisplayName());
                item.Tag = harvester;

                //add our event to the item
                item.Click += new EventHandler(menuItemHarvesterSelector_Click);
                
                //add the item to the window's menu
                DataSourceChooser.DropDownItems.Insert(0, item);
            }

            ((ToolStripMenuItem)DataSourceChooser.DropDownItems[0]).Checked = true;
        }
        #endregion

        #region Handle Harvester changed
        /// <summary>
        /// Makes the harvester items act like radio buttons: every item above the first separator
        /// is unchecked and then the clicked one is checked. Stopping at the separator leaves the
        /// tag option below it untouched.
        /// </summary>
        private void menuItemHarvesterSelector_Click(object sender, EventArgs e)
        {
            foreach (ToolStripItem tsItem in DataSourceChooser.DropDownItems)
            {
                if (!tsItem.GetType().Equals(typeof(ToolStripSeparator)))
                    ((ToolStripMenuItem)tsItem).Checked = false;
                else break;
            }
            ((ToolStripMenuItem)sender).Checked = true;
        }
        #endregion

        #region Form load
        private void frmBulkAddBooks_Load(object sender, System.EventArgs e)
        {
            // Cleared on each load and set by Save to Library, so after the form closes it tells
            // whether anything was written to the library.
            AddedBooks = false;
            isbnGuesser = new IsbnGuesser(this);

            dataGridViewBooks.Width = toolStripContainer1.ContentPanel.ClientRectangle.Width;
            
            // Puts the Go button into its Start state, the same state that RunWorkerCompleted
            // restores.
            toolStripButtonGo.Image = MyResources.Play_Normal;
            toolStripButtonGo.Text = eLibrary.Strings.Language.frmBulkAddBooks_toolStripButtonGo_Start;


            // Moves both toolstrips out of the content panel, where the designer placed them, into
            // the container's top panel.
            toolStripContainer1.TopToolStripPanel.Join(toolStrip2, 0);
            toolStripContainer1.TopToolStripPanel.Join(toolStripTableControl, 0);

            dataGridViewBooks.AllowUserToResizeColumns = true;
        }

        #endregion

        #region Drag Drop & Mouse Down
        private void dataGridViewBooks_MouseDown(object sender, MouseEventArgs e)
        {


        }

        private void dataGridViewBooks_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void dataGridViewBooks_DragDrop(object sender, DragEventArgs e)
        {
        }
        #endregion

        #region Grid Events
        /// <summary>
        /// Merging replaces the selected rows with one new unfetched row whose Files joins theirs.
        /// For example, rows holding a.pdf and b.djvu become one row holding "a.pdf\nb.djvu". With
        /// no selection nothing changes.
        /// </summary>
        private void toolStripButtonMerge_Click(object sender, EventArgs e)
        {
            // Concatenate the files of all selected rows, separated by a "\n".
            if (dataGridViewBooks.SelectedRows.Count == 0) return;
            string strMerged = string.Empty;
            BooksTable.BooksRow newRow = myBooksTable.Books.NewBooksRow();
            newRow.ShouldCrawl = false;

            foreach (DataGridViewRow thisRow in dataGridViewBooks.SelectedRows)
            {
                // The newline is added only between entries, so the merged list has no leading
                // separator.
                if (strMerged.Length > 0) strMerged += '\n';
                strMerged += thisRow.Cells["Files"].Value;
                ((System.Data.DataRowView)thisRow.DataBoundItem).Row.Delete();
            }
            // Accept changes to remove all red X markings.
            myBooksTable.AcceptChanges();
            // Set the merged files of the new row.
            
            newRow.Files = strMerged;

            myBooksTable.Books.Rows.Add(newRow);
            dataGridViewBooks.Update();
        }

        /// <summary>
        /// Each selected row is deleted and every newline-separated path in its Files becomes a
        /// separate unfetched row; a row with a single path is replaced by one new row with the
        /// same path.
        /// </summary>
        private void toolStripButtonSplit_Click(object sender, EventArgs e)
        {
            // Split the values in all selected rows.
            if (dataGridViewBooks.SelectedRows.Count == 0) return;

            List<BooksTable.BooksRow> lstNewFiles = new List<BooksTable.BooksRow>();
            foreach (DataGridViewRow thisRow in dataGridViewBooks.SelectedRows)
            {
                string[] strFiles = thisRow.Cells["Files"].Value.ToString().Split('\n');
                ((System.Data.DataRowView)thisRow.DataBoundItem).Row.Delete();

                foreach (string file in strFiles)
                {
                    BooksTable.BooksRow newRow = myBooksTable.Books.NewBooksRow();
                    newRow.ShouldCrawl = false;
                    newRow.Files = file;
                    lstNewFiles.Add(newRow);
                }
            }

            myBooksTable.AcceptChanges();
            // The new rows are collected first and added only after the deletions have been
            // committed.
            foreach (var row in lstNewFiles) myBooksTable.Books.Rows.Add(row);

        }

        private void dataGridViewBooks_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Only a double-click in the Cover Image column opens the panel. The full image is loaded
        /// from the row's hidden ImageTempPath column, falling back to the blank resource when the
        /// path is empty, and is then scaled to fit the picture box.
        /// </summary>
        private void dataGridViewBooks_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Verify the column index to show the image only if the user click the cover image
            if (e.ColumnIndex == dataGridViewBooks.Columns["CoverImage"].Index)
            {
                panelCoverImage.Visible = true;

                // Get the book's cover image through columns' name, not index, for comfort
                string imageTempPath = string.Empty;
                // Cells[...] never returns null for a valid column, so it is the Value that is
                // tested.
                if (dataGridViewBooks.Rows[e.RowIndex].Cells[dataGridViewBooks.Columns["ImageTempPath"].Index].Value != null)
                {
                    imageTempPath = dataGridViewBooks.Rows[e.RowIndex].Cells[dataGridViewBooks.Columns["ImageTempPath"].Index].Value.ToString();
                }

                Image OriginalImage = (!imageTempPath.Equals(string.Empty)) ? Image.FromFile(imageTempPath) : MyResources.blank;

                // Scale the image to fit the picture box
                Rectangle rect = Display_Modules.ImageHandling.GetScaledRectangle(OriginalImage, pictureBoxCoverImage.ClientRectangle);
                pictureBoxCoverImage.Image = Display_Modules.ImageHandling.GetResizedImage(OriginalImage, rect);
                // Disposing releases the lock that Image.FromFile holds on the cover file once the
                // resized image has been made.
                OriginalImage.Dispose();
            }
        }
        #endregion

        #region Start/Stop
        /// <summary>
        /// The same button starts and stops fetching. Stopping only sets the flag and requests
        /// cancellation; the button and grid are reset later in RunWorkerCompleted.
        /// </summary>
        private void toolStripButtonGo_Click(object sender, EventArgs e)
        {
            if (downloadAllBooks.IsBusy)
            {
                bStopDownload = true;
                downloadAllBooks.CancelAsync();
            }
            else
            {
                bStopDownload = false;

                //Set selected Harvester
                foreach (ToolStripItem tsItem in DataSourceChooser.DropDownItems)
                {
                    // Scanning ends at the first separator, so only harvester items can be picked
                    // and the tag option is never read as a harvester.
                    if (!tsItem.GetType().Equals(typeof(ToolStripSeparator)))
                    {
                        if (((ToolStripMenuItem)tsItem).Checked)
                        {
                            BookInfoHarvester = tsItem.Tag as eLibrary.Harvester.IInfoHarvester;
                            break;
                        }
                    }
                    else break;
                }

                //Amazon (English) tags
                bFetchAmazonTags = includeAmazonTagsToolStripMenuItem.Checked;

                downloadAllBooks.RunWorkerAsync();
               
                // With the grid read-only and the table toolbar disabled (merge, split, delete and
                // browse), the set of rows cannot change while DoWork enumerates it.
                dataGridViewBooks.ReadOnly = true;
                toolStripTableControl.Enabled = false;
                toolStripButtonGo.Text = eLibrary.Strings.Language.frmBulkAddBooks_toolStripButtonGo_Stop;
                toolStripButtonGo.Image = MyResources.Stop_Normal;
            }
        }
        #endregion

        #region Toolstrip Events
        /// <summary>
        /// Adds one unfetched row for each chosen file that no row already lists. The check is a
        /// substring match on each row's Files, so a path that appears inside a merged list counts
        /// as present.
        /// </summary>
        private void toolStripButtonBrowseForFiles_Click(object sender, EventArgs e)
        {
            DialogResult dr = openFileDialog1.ShowDialog(this);
            if (dr != DialogResult.OK) return;

            if (openFileDialog1.FileNames.Length > 0)
            {
                foreach (string filePath in openFileDialog1.FileNames)
                {
                    bool bWasFound = false;
                    // Find the appropriate row for the given book.
                    foreach (BooksTable.BooksRow row in myBooksTable.Books.Rows)
                    {
                        if (row.Files.Contains(filePath))
                        {
                            bWasFound = true;
                            break;
                        }
                    }

                    if (bWasFound)
                        continue;
                    BooksTable.BooksRow newRow = myBooksTable.Books.NewBooksRow();
                    newRow.ShouldCrawl = false;
                    // The path is trimmed when stored but compared untrimmed in the duplicate
                    // check above.
                    newRow.Files = filePath.Trim();
                    myBooksTable.Books.AddBooksRow(newRow);
                }
            }
        }
        #endregion

        #region Hide Cover Image
        private void linkLabelCloseImage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            panelCoverImage.Visible = false;
            // Clearing the image lets the next double-click start from an empty picture box.
            pictureBoxCoverImage.Image = null;
        }
        #endregion

        #region  frmBulkAddBooks_Resize
        /// <summary>
        /// Keeps the cover panel centred in the client area. With the designer's 883 by 641 client
        /// size and the 224 by 291 panel, it lands at (329, 175), since integer division drops the
        /// half pixel.
        /// </summary>
        private void frmBulkAddBooks_Resize(object sender, EventArgs e)
        {
            int newX = this.ClientRectangle.Width;
            int newY = this.ClientRectangle.Height;
            panelCoverImage.Location = new System.Drawing.Point((newX - panelCoverImage.Width) / 2, (newY - panelCoverImage.Height) / 2);
        }
        #endregion

        #region Unused Events
        private void pictureBoxCoverImage_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region downloadAllBooks_DoWork()
        /// <summary>
        /// Runs on the worker thread. Results are written only to a detached copy of each row, and
        /// every ReportProgress call passes the copy and the bound original so the UI thread can
        /// transfer the values. Progress is kept in the row's Progress column (10, 30, 65, then
        /// 100), while the percentage argument is always 0.
        /// </summary>
        private void downloadAllBooks_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = (System.ComponentModel.BackgroundWorker)sender;

            foreach (BooksTable.BooksRow row in myBooksTable.Books)
            {
                BooksTable.BooksRow newBookRow = myBooksTable.Books.NewBooksRow();

                newBookRow.ShouldCrawl = row.ShouldCrawl;
                newBookRow.idx = row.idx;
                newBookRow.ISBN = row.ISBN;
                newBookRow.Files = row.Files;

                // The same array is reported several times for a row. The handler reads the copy
                // as it is when it runs, which may already be further along than at the moment of
                // the report.
                object[] args = new object[2] { newBookRow, row };

                // ShouldCrawl is true only for rows finished in an earlier run, so these are left
                // as they are.
                if (newBookRow.ShouldCrawl) // Skip books that were already processed
                {
                    continue;
                }

                // Update control.
                newBookRow.Progress = 10;
                worker.ReportProgress(0, args);

                bool bAllowFetching = false;

                // Validate ISBN
                if (newBookRow.ISBN != null && newBookRow.ISBN.Length > 0)
                {
                    bAllowFetching = true;
                }
                else
                {
                    IsbnGuesser isbnGuesser = new IsbnGuesser(this);

                    // Each file name without its extension is tried in turn until the guesser
                    // returns a non-empty ISBN. For "a.pdf\nb.pdf" it tries "a" first, then "b".
                    foreach (string file in newBookRow.Files.Split('\n'))
                    {
                        // Returning here leaves the row showing whatever was last reported for it.
                        if (bStopDownload) { return; }

                        string name = System.IO.Path.GetFileNameWithoutExtension(file);          //get the name of the file (to guess the ISBN from the name)
                        string guessedIsbn = isbnGuesser.GuessBookIsbn(name, file);
                        if (guessedIsbn.Length != 0)
                        {
                            newBookRow.ISBN = guessedIsbn;
                            bAllowFetching = true;
                            break;
                        }
                    }

                    // Update control.
                    newBookRow.Progress = 30;
                    worker.ReportProgress(0, args);
                }

                if (bStopDownload) { return; }
                // The row ends at 100 with ShouldCrawl still false, so the next run tries it
                // again.
                if (!bAllowFetching)
                {
                    newBookRow.Status = "Failed locating ISBN";
                    newBookRow.Progress = 100;
                    worker.ReportProgress(0, args);
                    continue;   //no ISBN avaliable
                }

                string isbn = newBookRow.ISBN;

                // Download book data
                DataObjects.DbBook newItem = null;
                // Any failure becomes the row's status text and leaves newItem null. A null result
                // with no exception leaves the status unchanged.
                try
                {
                    newItem = BookInfoHarvester.DownloadBookInfo(isbn);
                }
                catch (eLibrary.Harvester.HtmlParseError ex)
                {
                    newBookRow.Status = "Error: " + ex.BookField;
                }
                catch (Exception ex)
                {
                    newBookRow.Status = "Error: " + ex.Message;
                }

                if (newItem == null)
                {
                    newBookRow.Progress = 100;
                    worker.ReportProgress(0, args);
                    continue;
                }

                // Title, authors and publisher are HTML-decoded; the description is stored as
                // returned.
                newBookRow.Title = HttpUtility.HtmlDecode(newItem.Title);
                newBookRow.Author = HttpUtility.HtmlDecode(newItem.Authors);
                newBookRow.Publisher = HttpUtility.HtmlDecode(newItem.Publication);
                newBookRow.PublishDate = newItem.PublishDate;
                newBookRow.Description = newItem.Description;
                
                newBookRow.Progress = 65;
                worker.ReportProgress(0, args);

                // Downlaod Google Tags
                if (bFetchAmazonTags)
                {
                    // Any failure while fetching tags is ignored, so the book still finishes
                    // without tags.
                    try
                    {
                        FetcherEnglish googleFetcher = new FetcherEnglish();
                        newItem.Tags = googleFetcher.DownloadBookTags(isbn);

                        // Added on the UI thread, which writes the same data set.
                        Invoke(new MethodInvoker(delegate
                        {
                            foreach (DataObjects.DbTag tag in newItem.Tags)
                                myBooksTable.Tags.Rows.Add(new string[2] { isbn, tag.Label });
                        }));

                    }
                    catch
                    {
                    }
                }

                if (bStopDownload) { return; }

                // Process cover image, if exists
                System.Drawing.Image cover_image;
                // When the harvester supplied a cover file, its path is kept in ImageTempPath so
                // the full image can be shown later and copied on save.
                if (newItem.ImagePath != string.Empty)
                {
                    cover_image = System.Drawing.Image.FromFile(newItem.ImagePath);
                    newBookRow.ImageTempPath = newItem.ImagePath;
                }
                else
                {
                    cover_image = MyResources.blank;
                }

                // Resize image
                Rectangle scaledRect = Display_Modules.ImageHandling.GetScaledRectangle(cover_image, new Rectangle(0, 0, 30, 50));
                newBookRow.CoverImage = Display_Modules.ImageHandling.GetResizedImage(cover_image, scaledRect);
                cover_image.Dispose();
                newBookRow.Progress = 100;
                newBookRow.Status = "Done :)";
                // Marks the row as fetched so later runs skip it and Save to Library includes it.
                newBookRow.ShouldCrawl = true;
                downloadAllBooks.ReportProgress(0, args);
            }
        }
        #endregion
        #region downloadAllBooks_ProgressChanged()
        /// <summary>
        /// Runs on the UI thread, so writing to the bound original row is what refreshes the grid.
        /// Files and idx are not copied back, since DoWork never changes them.
        /// </summary>
        private void downloadAllBooks_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            object[] rows = (object[])e.UserState;
            BooksTable.BooksRow newBookRow = (BooksTable.BooksRow)rows[0];
            BooksTable.BooksRow origRow = (BooksTable.BooksRow)rows[1];

            origRow.Progress = newBookRow.Progress;
            origRow.ISBN = newBookRow.ISBN;
            origRow.ShouldCrawl = newBookRow.ShouldCrawl;
            origRow.CoverImage = newBookRow.CoverImage;
            origRow.Title = newBookRow.Title;
            origRow.Author = newBookRow.Author;
            origRow.Publisher = newBookRow.Publisher;
            origRow.Description = newBookRow.Description;
            // Any exception while reading or setting PublishDate is ignored, leaving the
            // original's date unchanged.
            try
            {
                origRow.PublishDate = newBookRow.PublishDate;
            }
            catch { }
            origRow.Status = newBookRow.Status;
            origRow.ImageTempPath = newBookRow.ImageTempPath;

            dataGridViewBooks.Update();
        }
        #endregion
        #region downloadAllBooks_RunWorkerCompleted()
        /// <summary>
        /// Runs whether the loop finished or was stopped, and restores the Start state along with
        /// editing and the table toolbar.
        /// </summary>
        private void downloadAllBooks_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            dataGridViewBooks.Cursor = Cursors.Default;
            toolStripButtonGo.Image = MyResources.Play_Normal;
            toolStripButtonGo.Text = eLibrary.Strings.Language.frmBulkAddBooks_toolStripButtonGo_Start;
            dataGridViewBooks.ReadOnly = false;
            toolStripTableControl.Enabled = true;
        }
        #endregion

        #region Position toolstrips inside the toolstripContainer


        private void toolStripContainer1_TopToolStripPanel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Deletes the selected rows and commits at once; with no selection it does nothing.
        /// </summary>
        private void toolStripButtonRemove_Click(object sender, EventArgs e)
        {

            foreach (DataGridViewRow thisRow in dataGridViewBooks.SelectedRows)
            {
                ((System.Data.DataRowView)thisRow.DataBoundItem).Row.Delete();
            }
            // Accept changes to remove all red X markings.
            myBooksTable.AcceptChanges();
        }

        /// <summary>
        /// Stores every fetched row that has an ISBN. An ISBN already in the library raises
        /// DalExceptionISBNExists, and the user then chooses whether to update the existing book or
        /// skip this row. The added and updated lists are reported once after the loop, even when
        /// empty.
        /// </summary>
        private void toolStripButtonAddToLibrary_Click(object sender, EventArgs e)
        {
            var booksAdded = new List<DataObjects.DbBook>();
            var booksUpdated = new List<DataObjects.DbBook>();

            // Range over rows
            foreach (BooksTable.BooksRow row in myBooksTable.Books.Rows)
            {
                if (!row.ShouldCrawl)
                {
                    continue;
                }

                if (row.ISBN != null && row.ISBN.Length > 0)
                {
                    // pack DbBook 
                    DataObjects.DbBook item = new DataObjects.DbBook();
                    item.ISBN = row.ISBN;
                    item.Title = row.Title;
                    item.Authors = row.Author;
                    item.Publication = row.Publisher;

                    // Convert PublishDate
                    if (!DateTime.TryParse(row.PublishDate.ToString(), out item.PublishDate))
                    {
                        item.PublishDate = DateTime.MinValue;
                    }
                    item.Description = row.Description;

                    // Each newline-separated entry in Files becomes one DbPath of the book.
                    string[] files = row.Files.Split('\n');

                    foreach (var file in files)
                    {
                        DataObjects.DbPath path = new DataObjects.DbPath();
                        path.File = file;
                        item.Paths.Add(path);
                    }

                    try
                    {
                        myLibraryDal.InsertNewBook(item);

                        // Rename its file
                        if (Data_Modules.SettingsDal.Settings.Library.AutoRenameFiles)
                        {
                            Library_Modules.BookFilesRenaming rename = new Library_Modules.BookFilesRenaming(item, myLibraryDal);
                            rename.RenameBook();
                        }

                        // The cover and tags are stored only after the insert succeeded and any
                        // renaming is done.
                        ReplaceBookImage(row, item);
                        AddGoogleTags(row, item);

                        booksAdded.Add(item);
                    }
                    catch (Data_Modules.DalExceptionISBNExists)
                    {
                        DialogResult dr = MessageBox.Show(this,
                            // The ISBN has already been inserted to database !!!
                            string.Format(eLibrary.Strings.Language.frmBulkAddBooks_MsgBox_IsbnExists_Text, item.ISBN),
                            eLibrary.Strings.Language.Error,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);

                        if (dr == DialogResult.Yes)
                        {
                            myLibraryDal.UpdateExistingBook(item);

                            // Rename its file
                            if (Data_Modules.SettingsDal.Settings.Library.AutoRenameFiles)
                            {
                                Library_Modules.BookFilesRenaming rename = new Library_Modules.BookFilesRenaming(item, myLibraryDal);
                                rename.RenameBook();
                            }

                            ReplaceBookImage(row, item);
                            AddGoogleTags(row, item);

                            booksUpdated.Add(item);
                        }
                        else
                            continue;
                    }

                    // Only rows that were inserted or updated reach this point; a declined update
                    // leaves the row's status unchanged.
                    row.Status = "Saved";
                    AddedBooks = true;
                }
            }

            UpdateNotifierManager.ReportBooksAdded(booksAdded);
            UpdateNotifierManager.ReportBooksUpdated(booksUpdated);
        }

        private void AddGoogleTags(BooksTable.BooksRow row, DataObjects.DbBook item)
        {
            // Uses the tag option from the last fetch run, the one that decided whether tag rows
            // were collected at all.
            if (!bFetchAmazonTags) return;

            // These are the tag rows DoWork added for this book's ISBN. Each one is stored through
            // the DAL and reported, so the books panel can show the new tags.
            BooksTable.TagsRow[] tags = (BooksTable.TagsRow[])row.GetChildRows("BookTagsRelation");
            List<DataObjects.DbTag> newTags = new List<DataObjects.DbTag>();

            foreach (BooksTable.TagsRow tag in tags)
            {
                myLibraryDal.AddTagForBook(tag.Tag, item.ISBN);
                newTags.Add(new DataObjects.DbTag(tag.Tag));
            }

            // Update internal books panel
            UpdateNotifierManager.ReportGoogleTagsAdded(newTags);
        }

        /// <summary>
        /// Keeps the library thumbnail in step with the row: a fetched cover is copied over
        /// CoverImageThumbsPath plus the ISBN plus ".jpg", and without one any existing thumbnail
        /// for that ISBN is deleted. The path is joined by plain concatenation, so
        /// CoverImageThumbsPath must end with a separator.
        /// </summary>
        private void ReplaceBookImage(BooksTable.BooksRow row, DataObjects.DbBook item)
        {
            if (row.ImageTempPath != "")
            {
                System.IO.File.Copy(row.ImageTempPath, Data_Modules.SettingsDal.Settings.Library.CoverImageThumbsPath + item.ISBN + ".jpg", true);
            }
            else
            {
                if (System.IO.File.Exists(Data_Modules.SettingsDal.Settings.Library.CoverImageThumbsPath + item.ISBN + ".jpg"))
                    System.IO.File.Delete(Data_Modules.SettingsDal.Settings.Library.CoverImageThumbsPath + item.ISBN + ".jpg");
            }

        }

        private void dataGridViewBooks_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
        }

        private void dataGridViewBooks_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            
        }

        private void dataGridViewBooks_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        private void dataGridViewBooks_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        private void dataGridViewBooks_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            
        }

        private void toolStripContainer1_TopToolStripPanel_Resize(object sender, EventArgs e)
        {

        }

        private void toolStripContainer1_ContentPanel_Resize(object sender, EventArgs e)
        {
        }

        private void includeAmazonTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item does not toggle itself, so the click handler flips its check mark.
            includeAmazonTagsToolStripMenuItem.Checked = !includeAmazonTagsToolStripMenuItem.Checked;
        }

        private void dataGridViewBooks_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
           
        }

        private void dataGridViewBooks_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
        }
        #endregion

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        protected static extern short GetAsyncKeyState(int vKey);
    }
}
