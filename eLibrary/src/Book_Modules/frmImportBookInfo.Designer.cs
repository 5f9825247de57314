namespace eLibrary.Book_Modules
{
    partial class frmImportBookInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportBookInfo));
            this.openFileDialogSelectFiles = new System.Windows.Forms.OpenFileDialog();
            this.bgFetchInfo = new System.ComponentModel.BackgroundWorker();
            this.wizardFetchBookInfo = new WizardControl.Wizard();
            this.wizardPageWelcome = new WizardControl.WizardPage();
            this.infoContainer1 = new WizardControl.InfoContainer();
            this.textBoxWizardDescription = new System.Windows.Forms.TextBox();
            this.panelNewBookButtons = new System.Windows.Forms.Panel();
            this.buttonDontBugMe = new System.Windows.Forms.Button();
            this.buttonIgnoreBook = new System.Windows.Forms.Button();
            this.wizardPageDownloadInfo = new WizardControl.WizardPage();
            this.groupBoxDownloadedInfo = new System.Windows.Forms.GroupBox();
            this.pictureBoxCoverImage = new System.Windows.Forms.PictureBox();
            this.btnClearImage = new System.Windows.Forms.Button();
            this.cmdBrowseImage = new System.Windows.Forms.Button();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.dateTimePickerPublishDate = new System.Windows.Forms.DateTimePicker();
            this.labelPublishDate = new System.Windows.Forms.Label();
            this.txtPublication = new System.Windows.Forms.TextBox();
            this.txtAuthors = new System.Windows.Forms.TextBox();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.labelPublisher = new System.Windows.Forms.Label();
            this.labelAuthors = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.progressBarStatus = new System.Windows.Forms.ProgressBar();
            this.listBoxStatus = new System.Windows.Forms.ListBox();
            this.wizardPageConfirm = new WizardControl.WizardPage();
            this.labelConfirm = new System.Windows.Forms.Label();
            this.wizardPageDataSource = new WizardControl.WizardPage();
            this.labelChooseSource = new System.Windows.Forms.Label();
            this.checkBoxIncludeTags = new System.Windows.Forms.CheckBox();
            this.comboBoxHarvester = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkedListBoxSelectFields = new System.Windows.Forms.CheckedListBox();
            this.wizardPageLoadFiles = new WizardControl.WizardPage();
            this.listBoxFiles = new System.Windows.Forms.ListBox();
            this.buttonRemoveFile = new System.Windows.Forms.Button();
            this.buttonAddFile = new System.Windows.Forms.Button();
            this.labelSelectFileHeader = new System.Windows.Forms.Label();
            this.btnGuessIsbn = new System.Windows.Forms.Button();
            this.cmdNoISBN = new System.Windows.Forms.Button();
            this.txtISBN = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.bgGuessIsbn = new System.ComponentModel.BackgroundWorker();
            this.openFileDialogImage = new System.Windows.Forms.OpenFileDialog();
            this.wizardFetchBookInfo.SuspendLayout();
            this.wizardPageWelcome.SuspendLayout();
            this.infoContainer1.SuspendLayout();
            this.panelNewBookButtons.SuspendLayout();
            this.wizardPageDownloadInfo.SuspendLayout();
            this.groupBoxDownloadedInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCoverImage)).BeginInit();
            this.wizardPageConfirm.SuspendLayout();
            this.wizardPageDataSource.SuspendLayout();
            this.wizardPageLoadFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialogSelectFiles
            // 
            this.openFileDialogSelectFiles.Filter = "eBooks|*.pdf;*.djvu;*.chm;*.ps;*.txt;*.doc;*.docx;*.rtf|All file|*.*";
            this.openFileDialogSelectFiles.Multiselect = true;
            this.openFileDialogSelectFiles.RestoreDirectory = true;
            // 
            // bgFetchInfo
            // 
            this.bgFetchInfo.WorkerReportsProgress = true;
            this.bgFetchInfo.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgFetchInfo_DoWork);
            this.bgFetchInfo.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgFetchInfo_RunWorkerCompleted);
            this.bgFetchInfo.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgFetchInfo_ProgressChanged);
            // 
            // wizardFetchBookInfo
            // 
            this.wizardFetchBookInfo.Controls.Add(this.wizardPageLoadFiles);
            this.wizardFetchBookInfo.Controls.Add(this.wizardPageWelcome);
            this.wizardFetchBookInfo.Controls.Add(this.wizardPageDownloadInfo);
            this.wizardFetchBookInfo.Controls.Add(this.wizardPageConfirm);
            this.wizardFetchBookInfo.Controls.Add(this.wizardPageDataSource);
            this.wizardFetchBookInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardFetchBookInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizardFetchBookInfo.Location = new System.Drawing.Point(0, 0);
            this.wizardFetchBookInfo.Name = "wizardFetchBookInfo";
            this.wizardFetchBookInfo.Pages.AddRange(new WizardControl.WizardPage[] {
            this.wizardPageWelcome,
            this.wizardPageLoadFiles,
            this.wizardPageDataSource,
            this.wizardPageConfirm,
            this.wizardPageDownloadInfo});
            this.wizardFetchBookInfo.Size = new System.Drawing.Size(654, 504);
            this.wizardFetchBookInfo.TabIndex = 0;
            this.wizardFetchBookInfo.Load += new System.EventHandler(this.wizardFetchBookInfo_Load);
            this.wizardFetchBookInfo.CloseFromCancel += new System.ComponentModel.CancelEventHandler(this.wizardFetchBookInfo_CloseFromCancel);
            // 
            // wizardPageWelcome
            // 
            this.wizardPageWelcome.Controls.Add(this.infoContainer1);
            this.wizardPageWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageWelcome.IsFinishPage = false;
            this.wizardPageWelcome.Location = new System.Drawing.Point(0, 0);
            this.wizardPageWelcome.Name = "wizardPageWelcome";
            this.wizardPageWelcome.Size = new System.Drawing.Size(654, 456);
            this.wizardPageWelcome.TabIndex = 0;
            // 
            // infoContainer1
            // 
            this.infoContainer1.BackColor = System.Drawing.Color.White;
            this.infoContainer1.Controls.Add(this.textBoxWizardDescription);
            this.infoContainer1.Controls.Add(this.panelNewBookButtons);
            this.infoContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoContainer1.Image = ((System.Drawing.Image)(resources.GetObject("infoContainer1.Image")));
            this.infoContainer1.Location = new System.Drawing.Point(0, 0);
            this.infoContainer1.Name = "infoContainer1";
            this.infoContainer1.PageTitle = "Welcome to the / Completing the <Title> Wizard";
            this.infoContainer1.Size = new System.Drawing.Size(654, 456);
            this.infoContainer1.TabIndex = 0;
            this.infoContainer1.Load += new System.EventHandler(this.infoContainer1_Load);
            // 
            // textBoxWizardDescription
            // 
            this.textBoxWizardDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWizardDescription.BackColor = System.Drawing.Color.White;
            this.textBoxWizardDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxWizardDescription.Location = new System.Drawing.Point(171, 68);
            this.textBoxWizardDescription.Multiline = true;
            this.textBoxWizardDescription.Name = "textBoxWizardDescription";
            this.textBoxWizardDescription.ReadOnly = true;
            this.textBoxWizardDescription.Size = new System.Drawing.Size(471, 228);
            this.textBoxWizardDescription.TabIndex = 9;
            this.textBoxWizardDescription.TabStop = false;
            this.textBoxWizardDescription.Text = "Description";
            // 
            // panelNewBookButtons
            // 
            this.panelNewBookButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNewBookButtons.Controls.Add(this.buttonDontBugMe);
            this.panelNewBookButtons.Controls.Add(this.buttonIgnoreBook);
            this.panelNewBookButtons.Location = new System.Drawing.Point(472, 302);
            this.panelNewBookButtons.Name = "panelNewBookButtons";
            this.panelNewBookButtons.Size = new System.Drawing.Size(170, 145);
            this.panelNewBookButtons.TabIndex = 8;
            // 
            // buttonDontBugMe
            // 
            this.buttonDontBugMe.Location = new System.Drawing.Point(12, 81);
            this.buttonDontBugMe.Name = "buttonDontBugMe";
            this.buttonDontBugMe.Size = new System.Drawing.Size(148, 52);
            this.buttonDontBugMe.TabIndex = 10;
            this.buttonDontBugMe.Text = "button1";
            this.buttonDontBugMe.UseVisualStyleBackColor = true;
            this.buttonDontBugMe.Click += new System.EventHandler(this.buttonDontBugMe_Click);
            // 
            // buttonIgnoreBook
            // 
            this.buttonIgnoreBook.Location = new System.Drawing.Point(12, 13);
            this.buttonIgnoreBook.Name = "buttonIgnoreBook";
            this.buttonIgnoreBook.Size = new System.Drawing.Size(148, 53);
            this.buttonIgnoreBook.TabIndex = 11;
            this.buttonIgnoreBook.Text = "button2";
            this.buttonIgnoreBook.UseVisualStyleBackColor = true;
            this.buttonIgnoreBook.Click += new System.EventHandler(this.buttonIgnoreBook_Click);
            // 
            // wizardPageDownloadInfo
            // 
            this.wizardPageDownloadInfo.Controls.Add(this.groupBoxDownloadedInfo);
            this.wizardPageDownloadInfo.Controls.Add(this.progressBarStatus);
            this.wizardPageDownloadInfo.Controls.Add(this.listBoxStatus);
            this.wizardPageDownloadInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageDownloadInfo.IsFinishPage = true;
            this.wizardPageDownloadInfo.Location = new System.Drawing.Point(0, 0);
            this.wizardPageDownloadInfo.Name = "wizardPageDownloadInfo";
            this.wizardPageDownloadInfo.Size = new System.Drawing.Size(654, 456);
            this.wizardPageDownloadInfo.TabIndex = 0;
            this.wizardPageDownloadInfo.CloseFromNext += new WizardControl.PageEventHandler(this.wizardPageDownloadInfo_CloseFromNext);
            this.wizardPageDownloadInfo.ShowFromNext += new System.EventHandler(this.wizardPageDownloadInfo_ShowFromNext);
            // 
            // groupBoxDownloadedInfo
            // 
            this.groupBoxDownloadedInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDownloadedInfo.Controls.Add(this.pictureBoxCoverImage);
            this.groupBoxDownloadedInfo.Controls.Add(this.btnClearImage);
            this.groupBoxDownloadedInfo.Controls.Add(this.cmdBrowseImage);
            this.groupBoxDownloadedInfo.Controls.Add(this.txtDescription);
            this.groupBoxDownloadedInfo.Controls.Add(this.labelDescription);
            this.groupBoxDownloadedInfo.Controls.Add(this.dateTimePickerPublishDate);
            this.groupBoxDownloadedInfo.Controls.Add(this.labelPublishDate);
            this.groupBoxDownloadedInfo.Controls.Add(this.txtPublication);
            this.groupBoxDownloadedInfo.Controls.Add(this.txtAuthors);
            this.groupBoxDownloadedInfo.Controls.Add(this.txtTitle);
            this.groupBoxDownloadedInfo.Controls.Add(this.labelPublisher);
            this.groupBoxDownloadedInfo.Controls.Add(this.labelAuthors);
            this.groupBoxDownloadedInfo.Controls.Add(this.labelTitle);
            this.groupBoxDownloadedInfo.Location = new System.Drawing.Point(12, 139);
            this.groupBoxDownloadedInfo.Name = "groupBoxDownloadedInfo";
            this.groupBoxDownloadedInfo.Size = new System.Drawing.Size(630, 307);
            this.groupBoxDownloadedInfo.TabIndex = 2;
            this.groupBoxDownloadedInfo.TabStop = false;
            this.groupBoxDownloadedInfo.Text = "groupBox1";
            // 
            // pictureBoxCoverImage
            // 
            this.pictureBoxCoverImage.Location = new System.Drawing.Point(15, 23);
            this.pictureBoxCoverImage.Name = "pictureBoxCoverImage";
            this.pictureBoxCoverImage.Size = new System.Drawing.Size(168, 250);
            this.pictureBoxCoverImage.TabIndex = 52;
            this.pictureBoxCoverImage.TabStop = false;
            // 
            // btnClearImage
            // 
            this.btnClearImage.Location = new System.Drawing.Point(15, 276);
            this.btnClearImage.Name = "btnClearImage";
            this.btnClearImage.Size = new System.Drawing.Size(75, 23);
            this.btnClearImage.TabIndex = 51;
            this.btnClearImage.Text = "Clear";
            this.btnClearImage.UseVisualStyleBackColor = true;
            this.btnClearImage.Click += new System.EventHandler(this.btnClearImage_Click);
            // 
            // cmdBrowseImage
            // 
            this.cmdBrowseImage.Location = new System.Drawing.Point(108, 276);
            this.cmdBrowseImage.Name = "cmdBrowseImage";
            this.cmdBrowseImage.Size = new System.Drawing.Size(75, 23);
            this.cmdBrowseImage.TabIndex = 50;
            this.cmdBrowseImage.Text = "Browse";
            this.cmdBrowseImage.UseVisualStyleBackColor = true;
            this.cmdBrowseImage.Click += new System.EventHandler(this.cmdBrowseImage_Click);
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(297, 128);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(327, 89);
            this.txtDescription.TabIndex = 48;
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(227, 131);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(64, 13);
            this.labelDescription.TabIndex = 49;
            this.labelDescription.Text = "Description:";
            // 
            // dateTimePickerPublishDate
            // 
            this.dateTimePickerPublishDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerPublishDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerPublishDate.Location = new System.Drawing.Point(297, 101);
            this.dateTimePickerPublishDate.Name = "dateTimePickerPublishDate";
            this.dateTimePickerPublishDate.Size = new System.Drawing.Size(114, 21);
            this.dateTimePickerPublishDate.TabIndex = 47;
            // 
            // labelPublishDate
            // 
            this.labelPublishDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPublishDate.AutoSize = true;
            this.labelPublishDate.Location = new System.Drawing.Point(221, 104);
            this.labelPublishDate.Name = "labelPublishDate";
            this.labelPublishDate.Size = new System.Drawing.Size(70, 13);
            this.labelPublishDate.TabIndex = 46;
            this.labelPublishDate.Text = "Publish Date:";
            // 
            // txtPublication
            // 
            this.txtPublication.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPublication.Location = new System.Drawing.Point(297, 74);
            this.txtPublication.Name = "txtPublication";
            this.txtPublication.Size = new System.Drawing.Size(161, 21);
            this.txtPublication.TabIndex = 42;
            // 
            // txtAuthors
            // 
            this.txtAuthors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAuthors.Location = new System.Drawing.Point(297, 47);
            this.txtAuthors.Name = "txtAuthors";
            this.txtAuthors.Size = new System.Drawing.Size(327, 21);
            this.txtAuthors.TabIndex = 41;
            // 
            // txtTitle
            // 
            this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitle.Location = new System.Drawing.Point(297, 20);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(327, 21);
            this.txtTitle.TabIndex = 40;
            // 
            // labelPublisher
            // 
            this.labelPublisher.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPublisher.AutoSize = true;
            this.labelPublisher.Location = new System.Drawing.Point(238, 77);
            this.labelPublisher.Name = "labelPublisher";
            this.labelPublisher.Size = new System.Drawing.Size(54, 13);
            this.labelPublisher.TabIndex = 45;
            this.labelPublisher.Text = "Publisher:";
            // 
            // labelAuthors
            // 
            this.labelAuthors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAuthors.AutoSize = true;
            this.labelAuthors.Location = new System.Drawing.Point(243, 50);
            this.labelAuthors.Name = "labelAuthors";
            this.labelAuthors.Size = new System.Drawing.Size(49, 13);
            this.labelAuthors.TabIndex = 44;
            this.labelAuthors.Text = "Authors:";
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(260, 23);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(31, 13);
            this.labelTitle.TabIndex = 43;
            this.labelTitle.Text = "Title:";
            // 
            // progressBarStatus
            // 
            this.progressBarStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarStatus.Location = new System.Drawing.Point(12, 12);
            this.progressBarStatus.Name = "progressBarStatus";
            this.progressBarStatus.Size = new System.Drawing.Size(630, 23);
            this.progressBarStatus.TabIndex = 0;
            // 
            // listBoxStatus
            // 
            this.listBoxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxStatus.FormattingEnabled = true;
            this.listBoxStatus.Location = new System.Drawing.Point(12, 41);
            this.listBoxStatus.Name = "listBoxStatus";
            this.listBoxStatus.Size = new System.Drawing.Size(630, 82);
            this.listBoxStatus.TabIndex = 1;
            // 
            // wizardPageConfirm
            // 
            this.wizardPageConfirm.Controls.Add(this.labelConfirm);
            this.wizardPageConfirm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageConfirm.IsFinishPage = false;
            this.wizardPageConfirm.Location = new System.Drawing.Point(0, 0);
            this.wizardPageConfirm.Name = "wizardPageConfirm";
            this.wizardPageConfirm.Size = new System.Drawing.Size(654, 456);
            this.wizardPageConfirm.TabIndex = 0;
            this.wizardPageConfirm.CloseFromNext += new WizardControl.PageEventHandler(this.wizardPageConfirm_CloseFromNext);
            this.wizardPageConfirm.CloseFromBack += new WizardControl.PageEventHandler(this.wizardPageConfirm_CloseFromBack);
            this.wizardPageConfirm.ShowFromNext += new System.EventHandler(this.wizardPageConfirm_ShowFromNext);
            // 
            // labelConfirm
            // 
            this.labelConfirm.AutoSize = true;
            this.labelConfirm.Location = new System.Drawing.Point(12, 9);
            this.labelConfirm.Name = "labelConfirm";
            this.labelConfirm.Size = new System.Drawing.Size(35, 13);
            this.labelConfirm.TabIndex = 1;
            this.labelConfirm.Text = "label1";
            // 
            // wizardPageDataSource
            // 
            this.wizardPageDataSource.Controls.Add(this.labelChooseSource);
            this.wizardPageDataSource.Controls.Add(this.checkBoxIncludeTags);
            this.wizardPageDataSource.Controls.Add(this.comboBoxHarvester);
            this.wizardPageDataSource.Controls.Add(this.label1);
            this.wizardPageDataSource.Controls.Add(this.checkedListBoxSelectFields);
            this.wizardPageDataSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageDataSource.IsFinishPage = false;
            this.wizardPageDataSource.Location = new System.Drawing.Point(0, 0);
            this.wizardPageDataSource.Name = "wizardPageDataSource";
            this.wizardPageDataSource.Size = new System.Drawing.Size(654, 456);
            this.wizardPageDataSource.TabIndex = 0;
            this.wizardPageDataSource.ShowFromBack += new System.EventHandler(this.wizardPageDataSource_ShowFromBack);
            this.wizardPageDataSource.ShowFromNext += new System.EventHandler(this.wizardPageDataSource_ShowFromNext);
            // 
            // labelChooseSource
            // 
            this.labelChooseSource.AutoSize = true;
            this.labelChooseSource.Location = new System.Drawing.Point(12, 9);
            this.labelChooseSource.Name = "labelChooseSource";
            this.labelChooseSource.Size = new System.Drawing.Size(35, 13);
            this.labelChooseSource.TabIndex = 7;
            this.labelChooseSource.Text = "label1";
            // 
            // checkBoxIncludeTags
            // 
            this.checkBoxIncludeTags.AutoSize = true;
            this.checkBoxIncludeTags.Location = new System.Drawing.Point(15, 82);
            this.checkBoxIncludeTags.Name = "checkBoxIncludeTags";
            this.checkBoxIncludeTags.Size = new System.Drawing.Size(77, 17);
            this.checkBoxIncludeTags.TabIndex = 6;
            this.checkBoxIncludeTags.Text = "checkBox1";
            this.checkBoxIncludeTags.UseVisualStyleBackColor = true;
            // 
            // comboBoxHarvester
            // 
            this.comboBoxHarvester.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHarvester.FormattingEnabled = true;
            this.comboBoxHarvester.Location = new System.Drawing.Point(15, 46);
            this.comboBoxHarvester.Name = "comboBoxHarvester";
            this.comboBoxHarvester.Size = new System.Drawing.Size(226, 21);
            this.comboBoxHarvester.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 129);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "label1";
            // 
            // checkedListBoxSelectFields
            // 
            this.checkedListBoxSelectFields.CheckOnClick = true;
            this.checkedListBoxSelectFields.FormattingEnabled = true;
            this.checkedListBoxSelectFields.Location = new System.Drawing.Point(12, 145);
            this.checkedListBoxSelectFields.Name = "checkedListBoxSelectFields";
            this.checkedListBoxSelectFields.Size = new System.Drawing.Size(325, 180);
            this.checkedListBoxSelectFields.TabIndex = 4;
            // 
            // wizardPageLoadFiles
            // 
            this.wizardPageLoadFiles.Controls.Add(this.listBoxFiles);
            this.wizardPageLoadFiles.Controls.Add(this.buttonRemoveFile);
            this.wizardPageLoadFiles.Controls.Add(this.buttonAddFile);
            this.wizardPageLoadFiles.Controls.Add(this.labelSelectFileHeader);
            this.wizardPageLoadFiles.Controls.Add(this.btnGuessIsbn);
            this.wizardPageLoadFiles.Controls.Add(this.cmdNoISBN);
            this.wizardPageLoadFiles.Controls.Add(this.txtISBN);
            this.wizardPageLoadFiles.Controls.Add(this.label3);
            this.wizardPageLoadFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageLoadFiles.IsFinishPage = false;
            this.wizardPageLoadFiles.Location = new System.Drawing.Point(0, 0);
            this.wizardPageLoadFiles.Name = "wizardPageLoadFiles";
            this.wizardPageLoadFiles.Size = new System.Drawing.Size(654, 456);
            this.wizardPageLoadFiles.TabIndex = 0;
            this.wizardPageLoadFiles.CloseFromNext += new WizardControl.PageEventHandler(this.wizardPageLoadFiles_CloseFromNext);
            this.wizardPageLoadFiles.CloseFromBack += new WizardControl.PageEventHandler(this.wizardPageLoadFiles_CloseFromBack);
            // 
            // listBoxFiles
            // 
            this.listBoxFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxFiles.FormattingEnabled = true;
            this.listBoxFiles.Location = new System.Drawing.Point(15, 79);
            this.listBoxFiles.Name = "listBoxFiles";
            this.listBoxFiles.Size = new System.Drawing.Size(627, 173);
            this.listBoxFiles.TabIndex = 23;
            this.listBoxFiles.DoubleClick += new System.EventHandler(this.listBoxFiles_DoubleClick);
            // 
            // buttonRemoveFile
            // 
            this.buttonRemoveFile.Location = new System.Drawing.Point(96, 258);
            this.buttonRemoveFile.Name = "buttonRemoveFile";
            this.buttonRemoveFile.Size = new System.Drawing.Size(75, 23);
            this.buttonRemoveFile.TabIndex = 2;
            this.buttonRemoveFile.Text = "button2";
            this.buttonRemoveFile.UseVisualStyleBackColor = true;
            this.buttonRemoveFile.Click += new System.EventHandler(this.buttonRemoveFile_Click);
            // 
            // buttonAddFile
            // 
            this.buttonAddFile.Location = new System.Drawing.Point(15, 258);
            this.buttonAddFile.Name = "buttonAddFile";
            this.buttonAddFile.Size = new System.Drawing.Size(75, 23);
            this.buttonAddFile.TabIndex = 1;
            this.buttonAddFile.Text = "button1";
            this.buttonAddFile.UseVisualStyleBackColor = true;
            this.buttonAddFile.Click += new System.EventHandler(this.buttonAddFile_Click);
            // 
            // labelSelectFileHeader
            // 
            this.labelSelectFileHeader.AutoSize = true;
            this.labelSelectFileHeader.Location = new System.Drawing.Point(12, 9);
            this.labelSelectFileHeader.Name = "labelSelectFileHeader";
            this.labelSelectFileHeader.Size = new System.Drawing.Size(35, 13);
            this.labelSelectFileHeader.TabIndex = 3;
            this.labelSelectFileHeader.Text = "label1";
            // 
            // btnGuessIsbn
            // 
            this.btnGuessIsbn.Location = new System.Drawing.Point(380, 324);
            this.btnGuessIsbn.Name = "btnGuessIsbn";
            this.btnGuessIsbn.Size = new System.Drawing.Size(75, 23);
            this.btnGuessIsbn.TabIndex = 22;
            this.btnGuessIsbn.Text = "Guess";
            this.btnGuessIsbn.UseVisualStyleBackColor = true;
            this.btnGuessIsbn.Click += new System.EventHandler(this.btnGuessIsbn_Click);
            // 
            // cmdNoISBN
            // 
            this.cmdNoISBN.Location = new System.Drawing.Point(299, 324);
            this.cmdNoISBN.Name = "cmdNoISBN";
            this.cmdNoISBN.Size = new System.Drawing.Size(75, 23);
            this.cmdNoISBN.TabIndex = 20;
            this.cmdNoISBN.Text = "Get Random";
            this.cmdNoISBN.UseVisualStyleBackColor = true;
            this.cmdNoISBN.Click += new System.EventHandler(this.cmdNoISBN_Click);
            // 
            // txtISBN
            // 
            this.txtISBN.Location = new System.Drawing.Point(53, 326);
            this.txtISBN.Name = "txtISBN";
            this.txtISBN.Size = new System.Drawing.Size(240, 21);
            this.txtISBN.TabIndex = 19;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 329);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "ISBN:";
            // 
            // bgGuessIsbn
            // 
            this.bgGuessIsbn.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgGuessIsbn_DoWork);
            this.bgGuessIsbn.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgGuessIsbn_RunWorkerCompleted);
            // 
            // openFileDialogImage
            // 
            this.openFileDialogImage.Filter = "Images|*.jpg;*.gif;*.gif;*.png|All file|*.*";
            this.openFileDialogImage.RestoreDirectory = true;
            // 
            // frmImportBookInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 504);
            this.ControlBox = false;
            this.Controls.Add(this.wizardFetchBookInfo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportBookInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmImportBookInfo";
            this.Load += new System.EventHandler(this.frmImportBookInfo_Load);
            this.wizardFetchBookInfo.ResumeLayout(false);
            this.wizardPageWelcome.ResumeLayout(false);
            this.infoContainer1.ResumeLayout(false);
            this.infoContainer1.PerformLayout();
            this.panelNewBookButtons.ResumeLayout(false);
            this.wizardPageDownloadInfo.ResumeLayout(false);
            this.groupBoxDownloadedInfo.ResumeLayout(false);
            this.groupBoxDownloadedInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCoverImage)).EndInit();
            this.wizardPageConfirm.ResumeLayout(false);
            this.wizardPageConfirm.PerformLayout();
            this.wizardPageDataSource.ResumeLayout(false);
            this.wizardPageDataSource.PerformLayout();
            this.wizardPageLoadFiles.ResumeLayout(false);
            this.wizardPageLoadFiles.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private WizardControl.Wizard wizardFetchBookInfo;
        private WizardControl.WizardPage wizardPageDownloadInfo;
        private System.Windows.Forms.ListBox listBoxStatus;
        private System.Windows.Forms.ProgressBar progressBarStatus;
        private WizardControl.WizardPage wizardPageDataSource;
        private WizardControl.WizardPage wizardPageLoadFiles;
        private System.Windows.Forms.Button buttonRemoveFile;
        private System.Windows.Forms.Button buttonAddFile;
        private System.Windows.Forms.OpenFileDialog openFileDialogSelectFiles;
        private System.Windows.Forms.Label labelSelectFileHeader;
        private System.Windows.Forms.Label labelConfirm;
        private WizardControl.WizardPage wizardPageConfirm;
        private WizardControl.WizardPage wizardPageWelcome;
        private System.Windows.Forms.Button btnGuessIsbn;
        private System.Windows.Forms.Button cmdNoISBN;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtISBN;
        private System.ComponentModel.BackgroundWorker bgFetchInfo;
        private WizardControl.InfoContainer infoContainer1;
        private System.Windows.Forms.Panel panelNewBookButtons;
        private System.Windows.Forms.Button buttonDontBugMe;
        private System.Windows.Forms.Button buttonIgnoreBook;
        private System.Windows.Forms.ListBox listBoxFiles;
        private System.ComponentModel.BackgroundWorker bgGuessIsbn;
        private System.Windows.Forms.GroupBox groupBoxDownloadedInfo;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.DateTimePicker dateTimePickerPublishDate;
        private System.Windows.Forms.Label labelPublishDate;
        private System.Windows.Forms.TextBox txtPublication;
        private System.Windows.Forms.TextBox txtAuthors;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label labelPublisher;
        private System.Windows.Forms.Label labelAuthors;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button btnClearImage;
        private System.Windows.Forms.Button cmdBrowseImage;
        private System.Windows.Forms.PictureBox pictureBoxCoverImage;
        private System.Windows.Forms.Label labelChooseSource;
        private System.Windows.Forms.CheckBox checkBoxIncludeTags;
        private System.Windows.Forms.ComboBox comboBoxHarvester;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox checkedListBoxSelectFields;
        private System.Windows.Forms.OpenFileDialog openFileDialogImage;
        private System.Windows.Forms.TextBox textBoxWizardDescription;

    }
}
