using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Drawing;

namespace eLibrary.Book_Modules
{
	/// <summary>
	/// Wizard for importing book files and their information.
	/// </summary>
	public partial class frmImportBookInfo : Form
	{
		public enum WizardModeEnum
		{
			//Changing the ISBN of an existing book
			IsbnChanged = 0,

			//New book, files added by the user
			FirstTimeImportByUser,

			//New book, file found by the monitor
			FirstTimeImportByMonitor,

			//Editing an existing book
			EditExisting,
		}

		bool bDownloadInfo = false; //Flag which tells us if need to download info
		Data_Modules.LibraryDal myBooksDb = new Data_Modules.LibraryDal(); //our database connection
		List<DataObjects.DbTag> GoogleTags = null; //Our tags from google
		
		WizardModeEnum m_WizardMode = WizardModeEnum.FirstTimeImportByUser;
		private DataObjects.DbBook m_BookInfo = new DataObjects.DbBook();

		bool bFieldsState = true; //Before anything, initial the state to all true.
		private int FieldPosCoverImage;
		private int FieldPosTitle;
		private int FieldPosAuthors;
		private int FieldPosPublisher;
		private int FieldPosPublishDate;
		private int FieldPosDescription;

		bool bNotNow = false;


		//Parameters that we define to pass a context to the other thread
		private class DownloadThreadContextObject
		{
			public Harvester.IInfoHarvester HarvesterObject = null;
			public string ISBN = string.Empty;

			public DownloadThreadContextObject(Harvester.IInfoHarvester HarvesterObject, string ISBN)
			{
				this.ISBN = ISBN;
				this.HarvesterObject = HarvesterObject;
			}
		}

		/// <summary>
		/// Default C'tor
		/// </summary>
		public frmImportBookInfo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			checkedListBoxSelectFields.Items.Clear();
			
			FieldPosCoverImage = checkedListBoxSelectFields.Items.Add(Strings.Language.Cover_Image, bFieldsState);
			FieldPosTitle = checkedListBoxSelectFields.Items.Add(Strings.Language.Title, bFieldsState);
			FieldPosAuthors = checkedListBoxSelectFields.Items.Add(Strings.Language.Authors, bFieldsState);
			FieldPosPublisher = checkedListBoxSelectFields.Items.Add(Strings.Language.Publisher, bFieldsState);
			FieldPosPublishDate = checkedListBoxSelectFields.Items.Add(Strings.Language.Publish_Date, bFieldsState);
			FieldPosDescription = checkedListBoxSelectFields.Items.Add(Strings.Language.Description, bFieldsState);

			//Setup language
			buttonAddFile.Text = Strings.Language.Add_File;
			buttonRemoveFile.Text = Strings.Language.Remove_File;
			labelSelectFileHeader.Text = Strings.Language.frmImportBookInfo_labelSelectFileHeader;
			labelAuthors.Text = Strings.Language.Authors; 
			labelTitle.Text = Strings.Language.Title;
			labelPublishDate.Text = Strings.Language.Publish_Date;
			labelPublisher.Text = Strings.Language.Publisher;
			labelDescription.Text = Strings.Language.Description;
			cmdBrowseImage.Text = Strings.Language.Browse;
			btnClearImage.Text = Strings.Language.Clear;
			buttonDontBugMe.Text = Strings.Language.Dont_bug_me_now;
			buttonIgnoreBook.Text = Strings.Language.Ignore_File;
			checkBoxIncludeTags.Text = Strings.Language.frmAddNewBook_checkBoxAutoTags;
			Text = Strings.Language.frmImportBookInfo_Title;
		}

		/// <summary>
		/// Defines the mode of the wizard
		/// </summary>
		public WizardModeEnum WizardMode
		{
			get
			{
				return m_WizardMode;
			}
			set
			{
				m_WizardMode = value;
				UpdateDisplayByMode();
			}
		}

		/// <summary>
		/// Here we start our job
		/// </summary>
		private void frmImportBookInfo_Load(object sender, EventArgs e)
		{
			UpdateDisplayByMode();

			//Enumerate all the harvesters
			List<Harvester.IInfoHarvester> HarvestersList = Harvester.HarvesterController.GetHarvestersList();

			//Ongoing on all the harvesters
			foreach (Harvester.IInfoHarvester t_Harvester in HarvestersList)
			{
				//Insert everyone to the combo box
				comboBoxHarvester.Items.Add(t_Harvester);

				//If only one harvester is loaded, then select it
				if (comboBoxHarvester.Items.Count == 1)
					comboBoxHarvester.SelectedItem = t_Harvester;
			}
		}

		private void UpdateDisplayByMode()
		{
            panelNewBookButtons.Visible = false;
			labelChooseSource.Text = Strings.Language.frmImportBookInfo_labelChooseSource;
			infoContainer1.PageTitle = Strings.Language.frmImportBookInfo_Title;

			if (WizardModeEnum.EditExisting == m_WizardMode)
			{
				textBoxWizardDescription.Text = Strings.Language.frmImportBookInfo_Title_EditExisting;
				labelSelectFileHeader.Text = Strings.Language.frmImportBookInfo_labelSelectFileHeader_EditExisting;
			}
			else if (WizardModeEnum.FirstTimeImportByMonitor == m_WizardMode)
			{
				panelNewBookButtons.Visible = true;
				labelSelectFileHeader.Text = Strings.Language.frmImportBookInfo_labelSelectFileHeader_FirstTimeImportByMonitor;
				// Monitor mode expects the monitored file to already be in the list, through
				// BookInfo or AddFileToList, before the mode is set. An empty list throws here.
				textBoxWizardDescription.Text = string.Format(Strings.Language.frmImportBookInfo_Title_FirstTimeImportByMonitor, listBoxFiles.Items[0].ToString());
			}
            else if (WizardModeEnum.FirstTimeImportByUser == m_WizardMode)
            {
                textBoxWizardDescription.Text = Strings.Language.frmImportBookInfo_Title_FirstTimeImportByUser;
                labelSelectFileHeader.Text = Strings.Language.frmImportBookInfo_labelSelectFileHeader_FirstTimeImportByUser;
            }
            else if (WizardModeEnum.IsbnChanged == m_WizardMode)
            {
                // In IsbnChanged mode the file page acts as the finish page, so only the ISBN step
                // is shown and Back is turned off.
                wizardFetchBookInfo.NextTo(wizardPageLoadFiles);
				wizardPageLoadFiles.IsFinishPage = true;

				wizardFetchBookInfo.BackEnabled = false;
				wizardFetchBookInfo.NextEnabled = true;
				wizardFetchBookInfo.CancelEnabled = true;
				labelSelectFileHeader.Text = Strings.Language.frmImportBookInfo_labelSelectFileHeader_IsbnChanged;
				buttonAddFile.Visible = false;
				buttonRemoveFile.Visible = false;
				// This reads BookInfo, so BookInfo should be assigned before the mode is set, or
				// it holds an empty DbBook.
				txtISBN.Text = BookInfo.ISBN;
            } 
		}

		/// <summary>
		/// Properties
		/// </summary>
		public DataObjects.DbBook BookInfo
		{
			set
			{
				// Assigning BookInfo adds its paths to the file list without clearing it first, so
				// assigning twice lists each file twice.
				m_BookInfo = value;
				txtISBN.Text = m_BookInfo.ISBN;
				foreach (DataObjects.DbPath t_path in m_BookInfo.Paths)
				{
					listBoxFiles.Items.Add(t_path.File);
				}
			}
			get
			{
				return m_BookInfo;
			}
		}


		#region Events Handlers
		/// <summary>
		/// Handles adding files
		/// </summary>
		private void buttonAddFile_Click(object sender, EventArgs e)
		{
			DialogResult result = openFileDialogSelectFiles.ShowDialog(this);
			if (result != DialogResult.OK)
				return;
			if (openFileDialogSelectFiles.FileNames.Length > 0)
			{
				foreach (string file in openFileDialogSelectFiles.FileNames)
				{
					//Check if file was already inserted
					if (listBoxFiles.Items.IndexOf(file) >= 0)
						continue;
					listBoxFiles.Items.Add(file);
				}
			}
		}

		/// <summary>
		/// Handles removing files
		/// </summary>
		private void buttonRemoveFile_Click(object sender, System.EventArgs e)
		{
			// Removing one item changes the selection, so the loop runs until nothing is left
			// selected.
			while (listBoxFiles.SelectedItems.Count > 0)
			{
				listBoxFiles.Items.Remove(listBoxFiles.SelectedItem);
			}
		}


		/// <summary>
		/// When we click cancel we should exit
		/// </summary>
		private void wizardFetchBookInfo_CloseFromCancel(object sender, CancelEventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// When Dialog is load we first download the info
		/// </summary>
		private void wizardPageDownloadInfo_ShowFromNext(object sender, EventArgs e)
		{
			if (bDownloadInfo == true) //using was ordered to download info
			{
				//Setup UI
				progressBarStatus.Visible = true;
				listBoxStatus.Visible = true;
				wizardFetchBookInfo.CancelEnabled = true;
				wizardFetchBookInfo.NextEnabled = false;
				wizardFetchBookInfo.BackEnabled = false;
				progressBarStatus.Minimum = 0;
				progressBarStatus.Style = ProgressBarStyle.Marquee;
				wizardPageDownloadInfo.Cursor = Cursors.WaitCursor;
				btnClearImage.Visible = checkedListBoxSelectFields.CheckedIndices.Contains(FieldPosCoverImage);
				cmdBrowseImage.Visible = btnClearImage.Visible;
				pictureBoxCoverImage.Visible = btnClearImage.Visible;

				txtTitle.Visible = checkedListBoxSelectFields.CheckedIndices.Contains(FieldPosTitle);
				labelTitle.Visible = txtTitle.Visible;
				txtAuthors.Visible = checkedListBoxSelectFields.CheckedIndices.Contains(FieldPosAuthors);
				labelAuthors.Visible = txtAuthors.Visible;
				labelPublishDate.Visible = checkedListBoxSelectFields.CheckedIndices.Contains(FieldPosPublishDate);
				dateTimePickerPublishDate.Visible = labelPublishDate.Visible;
				labelPublisher.Visible = checkedListBoxSelectFields.CheckedIndices.Contains(FieldPosPublisher);
				txtPublication.Visible = labelPublisher.Visible;
				labelDescription.Visible = checkedListBoxSelectFields.CheckedIndices.Contains(FieldPosDescription);
				txtDescription.Visible = labelDescription.Visible;
				
				//Start backgound task bgFetchInfo.
				//Download the info from the internet with that specific harvester chosen by the user.
                bgFetchInfo.RunWorkerAsync(new DownloadThreadContextObject(comboBoxHarvester.SelectedItem as Harvester.IInfoHarvester, txtISBN.Text));
			}
			else
			{
				// With no download, every field is checked so that the save paths treat all of the
				// hand-entered fields as chosen, including the cover image.
				SelectFields = true;
				wizardFetchBookInfo.NextEnabled = true;
                wizardFetchBookInfo.SetNextButtonText("Save");
				progressBarStatus.Visible = false;
				listBoxStatus.Visible = false;
			}
		}

		/// <summary>
		/// Triggered when backgorund task is finished
		/// </summary>
		private void bgFetchInfo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			wizardPageDownloadInfo.Cursor = Cursors.Default;
			wizardFetchBookInfo.NextEnabled = true;
            wizardFetchBookInfo.SetNextButtonText("Save");
			progressBarStatus.Style = ProgressBarStyle.Blocks;
			progressBarStatus.Value = progressBarStatus.Maximum;

			//Get Our new data
			DataObjects.DbBook newBook = (DataObjects.DbBook)e.Result;

			//If download has failed, show an error message and step back.
			if (newBook == null)
			{
                MessageBox.Show(this, 
                                Strings.Language.frmAddNewBook_MsgBox_FetchInfoFail_Text, 
                                Strings.Language.frmAddNewBook_MsgBox_FetchInfoFail_Title, 
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
				wizardFetchBookInfo.NextEnabled = false;
				wizardFetchBookInfo.BackEnabled = true;
				return;
			}

			// Display info!
			txtTitle.Text = newBook.Title;
			txtAuthors.Text = newBook.Authors;
			txtPublication.Text = newBook.Publication;
			txtDescription.Text = newBook.Description;
			string sImagePath = newBook.ImagePath;
            // ImagePath is compared to the empty string only. A null path takes this branch, and
            // Image.FromFile fails on it.
            if (sImagePath != string.Empty)
            {
                Image img = Image.FromFile(sImagePath);
                Rectangle rect = Display_Modules.ImageHandling.GetScaledRectangle(img, pictureBoxCoverImage.ClientRectangle);
                pictureBoxCoverImage.Image = Display_Modules.ImageHandling.GetResizedImage(img, rect);
                img.Dispose();
            }
            else
            {
                btnClearImage_Click(null, null);
            }

			// The picker throws for dates outside its MinDate to MaxDate range, such as
			// DateTime.MinValue. Those dates fall back to today.
			try
			{
				dateTimePickerPublishDate.Value = newBook.PublishDate;
			}
			catch
			{
				dateTimePickerPublishDate.Value = DateTime.Today;
			}

			// The downloaded book replaces m_BookInfo as a whole, so the paths collected earlier
			// on the file page are dropped here. The final step then adds them again from the list
			// box.
			m_BookInfo = newBook;
		}

		/// <summary>
		/// Our background thread, here we fetch the infomration from the web
		/// </summary>
		private void bgFetchInfo_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = sender as BackgroundWorker;
			worker.ReportProgress(0, "Starting to download info"); //Update ui
			DownloadThreadContextObject ctx = e.Argument as DownloadThreadContextObject;
			string ISBN = ctx.ISBN;
			DataObjects.DbBook res = null; //Result

            try
            {
                res = ctx.HarvesterObject.DownloadBookInfo(ISBN); //Fetch book information
            }
            catch (Exception exc)
            {
                System.Diagnostics.Debug.WriteLine(exc.Message);
                e.Result = null;
                return;
            }
			
			if (res == null) //If fail return
			{
				e.Result = null;
				return;
			}

			//The downloaded text may contain HTML entities, decode them so the user sees plain text
			res.Title = System.Web.HttpUtility.HtmlDecode(res.Title);
			res.Authors = System.Web.HttpUtility.HtmlDecode(res.Authors);
			res.Publication = System.Web.HttpUtility.HtmlDecode(res.Publication);

			//Download Google Tags
			try
			{
				Harvester.Google.FetcherEnglish fetch = new eLibrary.Harvester.Google.FetcherEnglish();
				GoogleTags = fetch.DownloadBookTags(ISBN);
			}
			catch
			{
				//Well Google Tags aren't very important....
				//Lets just ignore it.
			}
			e.Result = res;
			worker.ReportProgress(0, "Finished downloading info"); //Update ui
		}

		/// <summary>
		/// Prints the fetch status
		/// </summary>
		private void bgFetchInfo_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			listBoxStatus.Items.Add(e.UserState.ToString());
		}

		/// <summary>
		/// Update an existing book
		/// </summary>
		private void UpdateExistingBook()
		{
			// Fields the user did not tick are restored from the stored copy, so only the chosen
			// fields are overwritten. This relies on a book with BookInfo.ISBN already being in
			// the database.
			DataObjects.DbBook OriginalBook = myBooksDb.GetBookByISBN(BookInfo.ISBN);

			if (!checkedListBoxSelectFields.CheckedIndices.Contains(FieldPosTitle))
				BookInfo.Title = OriginalBook.Title;
			if (!checkedListBoxSelectFields.CheckedIndices.Contains(FieldPosAuthors))
				BookInfo.Authors = OriginalBook.Authors;
			if (!checkedListBoxSelectFields.CheckedIndices.Contains(FieldPosPublishDate))
				BookInfo.PublishDate = OriginalBook.PublishDate;
			if (!checkedListBoxSelectFields.CheckedIndices.Contains(FieldPosPublisher))
				BookInfo.Publication = OriginalBook.Publication;
			if (!checkedListBoxSelectFields.CheckedIndices.Contains(FieldPosDescription))
				BookInfo.Description = OriginalBook.Description;

			myBooksDb.UpdateExistingBook(BookInfo);
		}

		/// <summary>
		/// Adds Google Tags
		/// </summary>
		private void AddGoogleTags()
		{
			if (GoogleTags == null)
				return;

			foreach (DataObjects.DbTag oTag in GoogleTags)
			{
				myBooksDb.AddTagForBook(oTag.Label, BookInfo.ISBN);
			}

			UpdateNotifierManager.ReportGoogleTagsAdded(GoogleTags);
		}

		/// <summary>
		/// Inserts a new book to the DB
		/// </summary>
		private void InsertNewBook()
		{
			// After a download, the downloaded book replaced BookInfo, so fields the user left
			// unticked are blanked rather than kept. Note that in this branch the text box edits
			// on the last page are not copied back into BookInfo.
			if (bDownloadInfo == true) //User ordered to download info
			{
				if (!checkedListBoxSelectFields.CheckedIndices.Contains(FieldPosTitle))
					BookInfo.Title = string.Empty;
				if (!checkedListBoxSelectFields.CheckedIndices.Contains(FieldPosAuthors))
					BookInfo.Authors = string.Empty;
				if (!checkedListBoxSelectFields.CheckedIndices.Contains(FieldPosPublishDate))
					BookInfo.PublishDate = DateTime.MinValue;
				if (!checkedListBoxSelectFields.CheckedIndices.Contains(FieldPosPublisher))
					BookInfo.Publication = string.Empty;
				if (!checkedListBoxSelectFields.CheckedIndices.Contains(FieldPosDescription))
					BookInfo.Description = string.Empty;
			}
			else
			{
				// The manual path copies every field from the page, because BookInfo still holds
				// only the ISBN and the paths.
				BookInfo.ISBN = txtISBN.Text;
				BookInfo.Title = txtTitle.Text;
				BookInfo.Authors = txtAuthors.Text;
				BookInfo.Publication = txtPublication.Text;
				BookInfo.Description = txtDescription.Text;
				BookInfo.PublishDate = dateTimePickerPublishDate.Value;
			}

			myBooksDb.InsertNewBook(BookInfo);
		}

		/// <summary>
		/// This is the final step: save all the new data and close the dialog
		/// </summary>
		private void wizardPageDownloadInfo_CloseFromNext(object sender, WizardControl.PageEventArgs e)
		{
			// Fill the book list
			BookInfo.Paths.Clear();
			foreach (string t_path in listBoxFiles.Items)
			{
				DataObjects.DbPath oNewPath = new DataObjects.DbPath();
				oNewPath.File = t_path;
				BookInfo.Paths.Add(oNewPath);
			}

			if (WizardMode == WizardModeEnum.EditExisting) //Update book
			{
				UpdateExistingBook();

				if (checkedListBoxSelectFields.CheckedIndices.Contains(FieldPosCoverImage))
					ReplaceBookImage();

				if (checkBoxIncludeTags.Checked == true)
					AddGoogleTags();

                //Update all the views
                UpdateNotifierManager.ReportBooksUpdated(BookInfo);
			}
			else if (WizardMode == WizardModeEnum.FirstTimeImportByMonitor || WizardMode == WizardModeEnum.FirstTimeImportByUser) //Insert book
			{
				try
				{
					InsertNewBook();
                    
                    //Update all the views
                    UpdateNotifierManager.ReportBooksAdded(BookInfo);
				}
				catch (eLibrary.Data_Modules.DalExceptionISBNExists)
				{
					// Yes updates the existing book, No stores the new book under a free, suffixed
					// ISBN, and Cancel stays on the page.
					DialogResult dlgResult = MessageBox.Show(this, Strings.Language.wizardPageDownloadInfo_MsgBox_IsbnExists_Text, Strings.Language.wizardPageDownloadInfo_MsgBox_IsbnExists_Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (dlgResult == DialogResult.Yes)
					{
                        UpdateExistingBook();
					}
					else if (dlgResult == DialogResult.No)
					{
						//Find a ISBN that isn't exists
						string NewISBN = BookInfo.ISBN + '_';
						bool bIsbnIsFree = false;
						while (!bIsbnIsFree)
						{
							// A new Random is seeded from the clock on every pass, so passes in a
							// tight loop often draw the same number. Each failed pass also appends
							// to the candidate rather than replacing the suffix, so the ISBN grows
							// by one to two digits per collision, e.g. "123_" becomes "123_42",
							// then "123_4217".
							Random rand = new Random();
							NewISBN += rand.Next(0, 100).ToString();
							if (myBooksDb.GetBookByISBN(NewISBN) == null)
								bIsbnIsFree = true;
						}

						BookInfo.ISBN = NewISBN;
						txtISBN.Text = NewISBN;
						InsertNewBook();
                        UpdateNotifierManager.ReportBooksAdded(BookInfo);
					}
					else if (dlgResult == DialogResult.Cancel)
					{
                        // Staying on this page leaves the wizard open, so the user can change the
                        // ISBN or cancel.
                        e.Page = wizardPageDownloadInfo;
                        return;
					}
				}

				//If user selected an image, we save it into the directory
				if (checkedListBoxSelectFields.CheckedIndices.Contains(FieldPosCoverImage))
					ReplaceBookImage();

				//Add tags from google
				if (checkBoxIncludeTags.Checked == true)
					AddGoogleTags();
			}

			// Save form result
			DialogResult = DialogResult.OK;
		}

		private void infoContainer1_Load(object sender, EventArgs e)
		{

		}

		private void buttonIgnoreBook_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Ignore;
			Close();
		}

		public bool DontBugMe
		{
			get { return bNotNow; }
		}
		
		private void buttonDontBugMe_Click(object sender, EventArgs e)
		{
			// DontBugMe lets the caller tell this case apart from "ignore file", since both close
			// the wizard with Ignore.
			bNotNow = true;
			DialogResult = DialogResult.Ignore;
			Close();
		}

        /// <summary>
        /// Interface
        /// </summary>
        /// <param name="FullPath"></param>
        public void AddFileToList(string FullPath)
        {
			listBoxFiles.Items.Add(FullPath);
			// Sets the folder the add-file dialog opens in to the folder of the monitored file.
			openFileDialogSelectFiles.InitialDirectory = Path.GetDirectoryName(FullPath);
        }
		#endregion

		private void btnGuessIsbn_Click(object sender, EventArgs e)
		{
			if (listBoxFiles.Items.Count == 0)
			{
				MessageBox.Show(this, Strings.Language.frmAddNewBook_MsgBox_NeedFileToGuess_Text, 
							 Strings.Language.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			List<string> FileNames = new List<string>();
			foreach (string str in listBoxFiles.Items)
				FileNames.Add(str);

			// The whole wizard is disabled while guessing, so the user cannot move on or change
			// the file list until the worker completes.
			wizardFetchBookInfo.Enabled = false;       //I don't want the user to do anything
			this.Cursor = Cursors.WaitCursor;          //I don't want the user to think this program hang..
			bgGuessIsbn.RunWorkerAsync(FileNames);
		}

		private void bgGuessIsbn_DoWork(object sender, DoWorkEventArgs e)
		{
			IsbnGuesser IsbnGuess = new IsbnGuesser(this);

			List<string> FileList = (List<string>)e.Argument;
			// Files are tried in list order, and the first non-empty guess wins. An empty string
			// tells the completion handler that nothing was found.
			foreach (string sFileName in FileList)
			{
				string BookName = Path.GetFileNameWithoutExtension(sFileName);
				string ret = IsbnGuess.GuessBookIsbn(BookName, sFileName);
				if (ret.Length != 0)
				{
					e.Result = ret; //return value
					return; //exit
				}
			}

			//This mean nothing was found
			e.Result = string.Empty;
		}

		private void bgGuessIsbn_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			wizardFetchBookInfo.Enabled = true;
			this.Cursor = Cursors.Default;
			// Lets the re-enabled wizard repaint before the modal message box appears.
			Application.DoEvents();

			//Check the result
			string ret = (string)e.Result;
			if (ret != string.Empty)
			{
				txtISBN.Text = ret;
			}
			else
			{
				txtISBN.Text = string.Empty;
				MessageBox.Show(this, Strings.Language.frmAddNewBook_MsgBox_GuessFailed_Text,
							 Strings.Language.frmAddNewBook_MsgBox_GuessFailed_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}		
		}

		private void cmdNoISBN_Click(object sender, EventArgs e)
		{
			//Set the ISBN
			string NewISBN = "XXX_";
			bool bIsbnIsFree = false;

			//Find an ISBN that isn't exists
			while (!bIsbnIsFree)
			{
				// Each pass makes a new clock-seeded Random and appends six more digits to the
				// candidate instead of replacing them, so after one collision "XXX_123456" becomes
				// "XXX_123456654321". Random.Next excludes the upper bound, so each draw is 100000
				// to 999998.
				Random rand = new Random();
				NewISBN += rand.Next(100000, 999999).ToString();
				if (myBooksDb.GetBookByISBN(NewISBN) == null)
					bIsbnIsFree = true;
			}

			txtISBN.Text = NewISBN;
		}

		/// <summary>
		///  Gets or sets the checked state of all the field selections
		/// </summary>
		public bool SelectFields
		{
			get
			{
				return bFieldsState;
			}
			set
			{
				bFieldsState = value;
				for (int i = 0; i < checkedListBoxSelectFields.Items.Count; i++)
				{
					checkedListBoxSelectFields.SetItemChecked(i, bFieldsState);
				}
			}
		}

		private void btnClearImage_Click(object sender, EventArgs e)
		{
			// An empty ImagePath tells ReplaceBookImage to delete the stored cover.
			BookInfo.ImagePath = "";
            Image img = MyResources.blank;
            Rectangle rect = Display_Modules.ImageHandling.GetScaledRectangle(img, pictureBoxCoverImage.ClientRectangle);
            pictureBoxCoverImage.Image = Display_Modules.ImageHandling.GetResizedImage(img, rect);
		}

		private void cmdBrowseImage_Click(object sender, EventArgs e)
		{
			// Set path to desktop
			string sProfileDir = Environment.GetEnvironmentVariable("USERPROFILE");
			openFileDialogImage.InitialDirectory = sProfileDir + "\\Desktop";

			//Open dialog
			DialogResult res = openFileDialogImage.ShowDialog(this);
			if (res != DialogResult.OK)
				return;

			if (!File.Exists(openFileDialogImage.FileName))
				return;
			
			Image img = Image.FromFile(openFileDialogImage.FileName);
			Rectangle rectSize = new Rectangle(new Point(0, 0), pictureBoxCoverImage.Size);
			Rectangle rect = Display_Modules.ImageHandling.GetScaledRectangle(img, rectSize);
			pictureBoxCoverImage.Image = Display_Modules.ImageHandling.GetResizedImage(img, rect);
			img.Dispose();
			BookInfo.ImagePath = openFileDialogImage.FileName;
		}

		/// <summary>
		/// Set the cover image to blank
		/// </summary>
		private void wizardFetchBookInfo_Load(object sender, EventArgs e)
		{
			btnClearImage_Click(null, null);
		}

		private void wizardPageConfirm_ShowFromNext(object sender, EventArgs e)
		{
			labelConfirm.Text = Strings.Language.wizardPageConfirm_labelConfirm_Download;
			wizardPageConfirm.IsFinishPage = false;
		}

		private void wizardPageLoadFiles_CloseFromNext(object sender, WizardControl.PageEventArgs e)
		{
			//In this aspect I want to see if the book not exists
			if (WizardMode == WizardModeEnum.IsbnChanged)
			{
				string newISBN = txtISBN.Text;

				//if new isbn is same as the current one then don't change it
				if (newISBN.Equals(BookInfo.ISBN))
					return;

				if (myBooksDb.IsBookExists(newISBN))
				{
					DialogResult res = MessageBox.Show(this, Strings.Language.m_ResourceManager.GetString("The new ISBN already exists"), 
													   Strings.Language.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Page = wizardPageLoadFiles;
				}
				else
				{
					myBooksDb.ReplaceBookISBN(BookInfo.ISBN, newISBN);
					
					//Report that a book was changed
					UpdateNotifierManager.ReportBooksDeleted(BookInfo);
					BookInfo.ISBN = newISBN;
					UpdateNotifierManager.ReportBooksAdded(BookInfo);
				}
			}
			else
			{
				//Remember to check if ISBN and paths are valid before go ahead
				if (txtISBN.Text == String.Empty)
				{
					DialogResult res = MessageBox.Show(this, Strings.Language.m_ResourceManager.GetString("A new book must have an ISBN. if you don't know it use the 'Random ISBN' button."), 
													   Strings.Language.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Setting e.Page back to this page keeps the wizard here until an ISBN is
					// entered.
					e.Page = wizardPageLoadFiles;
				}
				else
				{
					//Update all the new paths
					BookInfo.Paths.Clear();
					foreach (String sPath in listBoxFiles.Items)
					{
						DataObjects.DbPath oPath = new DataObjects.DbPath();
						oPath.File = sPath;
						BookInfo.Paths.Add(oPath);
					}
				}
			}
		}

		private void wizardPageConfirm_CloseFromBack(object sender, WizardControl.PageEventArgs e)
		{
		}

		private void wizardPageConfirm_CloseFromNext(object sender, WizardControl.PageEventArgs e)
		{
		}

		private void wizardPageDataSource_ShowFromNext(object sender, EventArgs e)
		{
			//Only show this page when the ISBN can be used to download info
			Harvester.IsbnTools oToolbox = new eLibrary.Harvester.IsbnTools();
			// A random "XXX_" ISBN or one with a suffix will not pass this check, which turns off
			// downloading, and the final page then becomes a manual entry form.
			bDownloadInfo = oToolbox.IsIsbnValid(txtISBN.Text);

            if (!bDownloadInfo)
            {
                // Skips forward past the source page when the ISBN cannot be used for a download.
                // The matching ShowFromBack handler skips it backward, so both must test the same
                // bDownloadInfo flag.
                wizardFetchBookInfo.Next(); //No info to download, continue the wizard
            }
		}

		private void wizardPageDataSource_ShowFromBack(object sender, EventArgs e)
		{
			if (!bDownloadInfo)
			{
				wizardFetchBookInfo.Back(); //No info to download, skip this page backwards
			}
		}

		private void ReplaceBookImage()
		{
			//Save the cover image
			string DefaultImagePath = Data_Modules.SettingsDal.Settings.Library.CoverImageThumbsPath + BookInfo.ISBN + ".jpg";

			if (BookInfo.ImagePath != "")
			{
				//Replace file with new image
				File.Copy(BookInfo.ImagePath, DefaultImagePath, true);
			}
			else
			{
				//Delete file
				if (File.Exists(DefaultImagePath))
					File.Delete(DefaultImagePath);
			}
		}

		private void listBoxFiles_DoubleClick(object sender, EventArgs e)
		{
			//Try to open the file
			if (listBoxFiles.SelectedIndex != -1)
			{
				string abPath = listBoxFiles.SelectedItem.ToString();
				if (File.Exists(abPath))
				{
					Process.Start(abPath);
				}
				else
				{
					MessageBox.Show(this, string.Format(Strings.Language.docBook_MsgBox_aFileMissing_Text, abPath), 
									Strings.Language.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void wizardPageLoadFiles_CloseFromBack(object sender, WizardControl.PageEventArgs e)
		{

		}
	}
}
