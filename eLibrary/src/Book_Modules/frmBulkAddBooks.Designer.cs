namespace eLibrary.Book_Modules
{
    partial class frmBulkAddBooks
    {
        private System.ComponentModel.IContainer components = null;

        //dispose
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created non-control components. It stays null when the
            // form has none.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Components
        private System.Windows.Forms.ToolStrip toolStripTableControl;
        private System.Windows.Forms.ToolStripButton toolStripButtonMerge;
        private System.Windows.Forms.ToolStripButton toolStripButtonSplit;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemove;
        
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonBrowseForFiles;

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        
        private System.Windows.Forms.Panel panelCoverImage;
        private System.Windows.Forms.LinkLabel linkLabelCloseImage;
        private System.Windows.Forms.PictureBox pictureBoxCoverImage;

        private BooksTable myBooksTable;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddToLibrary;
        private System.Windows.Forms.ToolStripButton toolStripButtonGo;
        private System.ComponentModel.BackgroundWorker downloadAllBooks;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewImageColumn coverImageDataGridViewImageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn filesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn imageTempPathDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ShouldCrawl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripDropDownButton DataSourceChooser;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        private System.Windows.Forms.ToolStripMenuItem includeAmazonTagsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.DataGridView dataGridViewBooks;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private Display_Modules.DataGridViewProgressColumn dataGridViewProgressColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SaveBook;
        private System.Windows.Forms.DataGridViewImageColumn CoverImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Files;
        private System.Windows.Forms.DataGridViewTextBoxColumn iSBNDataGridViewTextBoxColumn;
        private Display_Modules.DataGridViewProgressColumn progressDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn titleDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn authorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn publisherDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PublishDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn idxDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn imageTempPath;
        #endregion

        #region void InitializeComponent()
        private void InitializeComponent()
        {
            //Designer
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(frmBulkAddBooks));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 =
                new System.Windows.Forms.DataGridViewCellStyle();

            #region Componets initialize
            //Componets init
            this.toolStripTableControl = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonMerge = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSplit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonBrowseForFiles = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.DataSourceChooser = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.includeAmazonTagsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonGo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonAddToLibrary = new System.Windows.Forms.ToolStripButton();
            this.panelCoverImage = new System.Windows.Forms.Panel();
            this.linkLabelCloseImage = new System.Windows.Forms.LinkLabel();
            this.pictureBoxCoverImage = new System.Windows.Forms.PictureBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.downloadAllBooks = new System.ComponentModel.BackgroundWorker();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.filesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageTempPathDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShouldCrawl = new System.Windows.Forms.DataGridViewCheckBoxColumn();

            this.dataGridViewBooks = new System.Windows.Forms.DataGridView();
            this.SaveBook = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CoverImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.Files = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iSBNDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.progressDataGridViewTextBoxColumn = new eLibrary.Display_Modules.DataGridViewProgressColumn();
            this.statusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.titleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.authorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.publisherDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PublishDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idxDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageTempPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myBooksTable = new eLibrary.Book_Modules.BooksTable();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.coverImageDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewProgressColumn1 = new eLibrary.Display_Modules.DataGridViewProgressColumn();
            #endregion

            this.toolStripTableControl.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panelCoverImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCoverImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBooks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myBooksTable)).BeginInit();
            this.SuspendLayout();
            
            // toolStripTableControl
            this.toolStripTableControl.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripTableControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonMerge,
            this.toolStripButtonSplit,
            this.toolStripButtonRemove,
            this.toolStripSeparator4,
            this.toolStripButtonBrowseForFiles});
            this.toolStripTableControl.Location = new System.Drawing.Point(38, 54);
            this.toolStripTableControl.Name = "toolStripTableControl";
            this.toolStripTableControl.Size = new System.Drawing.Size(384, 38);
            this.toolStripTableControl.TabIndex = 8;
            // 
            // toolStripButtonMerge
            // 
            this.toolStripButtonMerge.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMerge.Image")));
            this.toolStripButtonMerge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMerge.Name = "toolStripButtonMerge";
            this.toolStripButtonMerge.Size = new System.Drawing.Size(92, 35);
            this.toolStripButtonMerge.Text = "Merge Selected";
            this.toolStripButtonMerge.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonMerge.Click += new System.EventHandler(this.toolStripButtonMerge_Click);
            // 
            // toolStripButtonSplit
            // 
            this.toolStripButtonSplit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSplit.Image")));
            this.toolStripButtonSplit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSplit.Name = "toolStripButtonSplit";
            this.toolStripButtonSplit.Size = new System.Drawing.Size(81, 35);
            this.toolStripButtonSplit.Text = "Split Selected";
            this.toolStripButtonSplit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonSplit.Click += new System.EventHandler(this.toolStripButtonSplit_Click);
            // 
            // toolStripButtonRemove
            // 
            this.toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRemove.Image")));
            this.toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRemove.Name = "toolStripButtonRemove";
            this.toolStripButtonRemove.Size = new System.Drawing.Size(91, 35);
            this.toolStripButtonRemove.Text = "Delete Selected";
            this.toolStripButtonRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonRemove.Click += new System.EventHandler(this.toolStripButtonRemove_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButtonBrowseForFiles
            // 
            this.toolStripButtonBrowseForFiles.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonBrowseForFiles.Image")));
            this.toolStripButtonBrowseForFiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBrowseForFiles.Name = "toolStripButtonBrowseForFiles";
            this.toolStripButtonBrowseForFiles.Size = new System.Drawing.Size(102, 35);
            this.toolStripButtonBrowseForFiles.Text = "Browse for books";
            this.toolStripButtonBrowseForFiles.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonBrowseForFiles.Click += new System.EventHandler(this.toolStripButtonBrowseForFiles_Click);
            
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.AutoScroll = true;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.toolStrip2);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panelCoverImage);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.toolStripTableControl);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dataGridViewBooks);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(883, 616);
            this.toolStripContainer1.ContentPanel.Resize += new System.EventHandler(this.toolStripContainer1_ContentPanel_Resize);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(883, 641);
            this.toolStripContainer1.TabIndex = 9;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.LeftToolStripPanel
            // 
            // 
            // toolStripContainer1.RightToolStripPanel
            // 
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Click += new System.EventHandler(this.toolStripContainer1_TopToolStripPanel_Click);
            this.toolStripContainer1.TopToolStripPanel.Resize += new System.EventHandler(this.toolStripContainer1_TopToolStripPanel_Resize);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DataSourceChooser,
            this.toolStripSeparator1,
            this.toolStripButtonGo,
            this.toolStripSeparator5,
            this.toolStripButtonAddToLibrary});
            this.toolStrip2.Location = new System.Drawing.Point(9, 181);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(259, 38);
            this.toolStrip2.TabIndex = 9;
            // 
            // DataSourceChooser
            // 
            this.DataSourceChooser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.DataSourceChooser.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator2,
            this.includeAmazonTagsToolStripMenuItem});
            this.DataSourceChooser.Image = ((System.Drawing.Image)(resources.GetObject("DataSourceChooser.Image")));
            this.DataSourceChooser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DataSourceChooser.Name = "DataSourceChooser";
            this.DataSourceChooser.Size = new System.Drawing.Size(83, 35);
            this.DataSourceChooser.Text = "Data Source";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(185, 6);
            // 
            // includeAmazonTagsToolStripMenuItem
            // 
            this.includeAmazonTagsToolStripMenuItem.Checked = true;
            this.includeAmazonTagsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.includeAmazonTagsToolStripMenuItem.Name = "includeAmazonTagsToolStripMenuItem";
            this.includeAmazonTagsToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.includeAmazonTagsToolStripMenuItem.Text = "Include Amazon Tags";
            this.includeAmazonTagsToolStripMenuItem.Click += new System.EventHandler(this.includeAmazonTagsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButtonGo
            // 
            this.toolStripButtonGo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonGo.Image")));
            this.toolStripButtonGo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonGo.Name = "toolStripButtonGo";
            this.toolStripButtonGo.Size = new System.Drawing.Size(64, 35);
            this.toolStripButtonGo.Text = "Fetch Info";
            this.toolStripButtonGo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonGo.Click += new System.EventHandler(this.toolStripButtonGo_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButtonAddToLibrary
            // 
            this.toolStripButtonAddToLibrary.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAddToLibrary.Image")));
            this.toolStripButtonAddToLibrary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAddToLibrary.Name = "toolStripButtonAddToLibrary";
            this.toolStripButtonAddToLibrary.Size = new System.Drawing.Size(88, 35);
            this.toolStripButtonAddToLibrary.Text = "Save to Library";
            this.toolStripButtonAddToLibrary.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonAddToLibrary.Click += new System.EventHandler(this.toolStripButtonAddToLibrary_Click);
            
            // panelCoverImage
            // 
            this.panelCoverImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panelCoverImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCoverImage.Controls.Add(this.linkLabelCloseImage);
            this.panelCoverImage.Controls.Add(this.pictureBoxCoverImage);
            this.panelCoverImage.Location = new System.Drawing.Point(317, 149);
            this.panelCoverImage.Name = "panelCoverImage";
            this.panelCoverImage.Size = new System.Drawing.Size(224, 291);
            this.panelCoverImage.TabIndex = 4;
            this.panelCoverImage.Visible = false;
            // 
            // linkLabelCloseImage
            // 
            this.linkLabelCloseImage.AutoSize = true;
            this.linkLabelCloseImage.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabelCloseImage.Location = new System.Drawing.Point(205, 1);
            this.linkLabelCloseImage.Name = "linkLabelCloseImage";
            this.linkLabelCloseImage.Size = new System.Drawing.Size(14, 13);
            this.linkLabelCloseImage.TabIndex = 8;
            this.linkLabelCloseImage.TabStop = true;
            this.linkLabelCloseImage.Text = "X";
            this.linkLabelCloseImage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelCloseImage_LinkClicked);
            // 
            // pictureBoxCoverImage
            // 
            this.pictureBoxCoverImage.Location = new System.Drawing.Point(3, 17);
            this.pictureBoxCoverImage.Name = "pictureBoxCoverImage";
            this.pictureBoxCoverImage.Size = new System.Drawing.Size(216, 268);
            this.pictureBoxCoverImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxCoverImage.TabIndex = 7;
            this.pictureBoxCoverImage.TabStop = false;
            this.pictureBoxCoverImage.Click += new System.EventHandler(this.pictureBoxCoverImage_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "eBooks|*.pdf;*.djvu;*.chm;*.ps;*.txt;*.doc;*.docx;*.rtf|All file|*.*";
            this.openFileDialog1.Multiselect = true;
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.Title = "Select eBooks Files";
            // 
            // downloadAllBooks
            // 
            this.downloadAllBooks.WorkerReportsProgress = true;
            this.downloadAllBooks.WorkerSupportsCancellation = true;
            this.downloadAllBooks.DoWork += new System.ComponentModel.DoWorkEventHandler(this.downloadAllBooks_DoWork);
            this.downloadAllBooks.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.downloadAllBooks_RunWorkerCompleted);
            this.downloadAllBooks.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.downloadAllBooks_ProgressChanged);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "ShouldCrawl";
            this.dataGridViewCheckBoxColumn1.HeaderText = "ShouldCrawl";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            // 
            // filesDataGridViewTextBoxColumn
            // 
            this.filesDataGridViewTextBoxColumn.DataPropertyName = "Files";
            this.filesDataGridViewTextBoxColumn.HeaderText = "Files";
            this.filesDataGridViewTextBoxColumn.Name = "filesDataGridViewTextBoxColumn";
            // 
            // imageTempPathDataGridViewTextBoxColumn
            // 
            this.imageTempPathDataGridViewTextBoxColumn.DataPropertyName = "ImageTempPath";
            this.imageTempPathDataGridViewTextBoxColumn.HeaderText = "ImageTempPath";
            this.imageTempPathDataGridViewTextBoxColumn.Name = "imageTempPathDataGridViewTextBoxColumn";
            // 
            // ShouldCrawl
            // 
            this.ShouldCrawl.DataPropertyName = "ShouldCrawl";
            this.ShouldCrawl.HeaderText = "ShouldCrawl";
            this.ShouldCrawl.Name = "ShouldCrawl";
            // 
            // dataGridViewBooks
            // 
            this.dataGridViewBooks.AllowDrop = true;
            this.dataGridViewBooks.AllowUserToAddRows = false;
            this.dataGridViewBooks.AllowUserToDeleteRows = false;
            this.dataGridViewBooks.AllowUserToResizeRows = false;
            this.dataGridViewBooks.AutoGenerateColumns = false;
            this.dataGridViewBooks.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dataGridViewBooks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBooks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SaveBook,
            this.CoverImage,
            this.Files,
            this.iSBNDataGridViewTextBoxColumn,
            this.progressDataGridViewTextBoxColumn,
            this.statusDataGridViewTextBoxColumn,
            this.titleDataGridViewTextBoxColumn,
            this.authorDataGridViewTextBoxColumn,
            this.publisherDataGridViewTextBoxColumn,
            this.PublishDate,
            this.idxDataGridViewTextBoxColumn,
            this.imageTempPath});
            this.dataGridViewBooks.DataMember = "Books";
            this.dataGridViewBooks.DataSource = this.myBooksTable;
            this.dataGridViewBooks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewBooks.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBooks.Name = "dataGridViewBooks";
            this.dataGridViewBooks.Size = new System.Drawing.Size(883, 616);
            this.dataGridViewBooks.TabIndex = 2;
            this.dataGridViewBooks.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBooks_CellValueChanged);
            this.dataGridViewBooks.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewBooks_MouseDown);
            this.dataGridViewBooks.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBooks_CellContentDoubleClick);
            this.dataGridViewBooks.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewBooks_CellValidating);
            this.dataGridViewBooks.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridViewBooks_RowsAdded);
            this.dataGridViewBooks.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBooks_CellEndEdit);
            this.dataGridViewBooks.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridViewBooks_DragEnter);
            this.dataGridViewBooks.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewBooks_CurrentCellDirtyStateChanged);
            this.dataGridViewBooks.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridViewBooks_RowsRemoved);
            this.dataGridViewBooks.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewBooks_Validating);
            this.dataGridViewBooks.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridViewBooks_DragDrop);
            this.dataGridViewBooks.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBooks_CellContentClick);
            // 
            // SaveBook
            // 
            this.SaveBook.DataPropertyName = "ShouldCrawl";
            this.SaveBook.HeaderText = "Save Book";
            this.SaveBook.Name = "SaveBook";
            // 
            // CoverImage
            // 
            this.CoverImage.DataPropertyName = "CoverImage";
            this.CoverImage.HeaderText = "Cover Image";
            this.CoverImage.Name = "CoverImage";
            // 
            // Files
            // 
            this.Files.DataPropertyName = "Files";
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Files.DefaultCellStyle = dataGridViewCellStyle1;
            this.Files.HeaderText = "Files";
            this.Files.Name = "Files";
            this.Files.Width = 53;
            // 
            // iSBNDataGridViewTextBoxColumn
            // 
            this.iSBNDataGridViewTextBoxColumn.DataPropertyName = "ISBN";
            this.iSBNDataGridViewTextBoxColumn.HeaderText = "ISBN";
            this.iSBNDataGridViewTextBoxColumn.Name = "iSBNDataGridViewTextBoxColumn";
            // 
            // progressDataGridViewTextBoxColumn
            // 
            this.progressDataGridViewTextBoxColumn.DataPropertyName = "Progress";
            this.progressDataGridViewTextBoxColumn.HeaderText = "Progress";
            this.progressDataGridViewTextBoxColumn.Name = "progressDataGridViewTextBoxColumn";
            this.progressDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.progressDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // statusDataGridViewTextBoxColumn
            // 
            this.statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
            this.statusDataGridViewTextBoxColumn.HeaderText = "Status";
            this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
            // 
            // titleDataGridViewTextBoxColumn
            // 
            this.titleDataGridViewTextBoxColumn.DataPropertyName = "Title";
            this.titleDataGridViewTextBoxColumn.HeaderText = "Title";
            this.titleDataGridViewTextBoxColumn.Name = "titleDataGridViewTextBoxColumn";
            // 
            // authorDataGridViewTextBoxColumn
            // 
            this.authorDataGridViewTextBoxColumn.DataPropertyName = "Author";
            this.authorDataGridViewTextBoxColumn.HeaderText = "Author";
            this.authorDataGridViewTextBoxColumn.Name = "authorDataGridViewTextBoxColumn";
            // 
            // publisherDataGridViewTextBoxColumn
            // 
            this.publisherDataGridViewTextBoxColumn.DataPropertyName = "Publisher";
            this.publisherDataGridViewTextBoxColumn.HeaderText = "Publisher";
            this.publisherDataGridViewTextBoxColumn.Name = "publisherDataGridViewTextBoxColumn";
            // 
            // PublishDate
            // 
            this.PublishDate.DataPropertyName = "PublishDate";
            this.PublishDate.HeaderText = "Publish Date";
            this.PublishDate.Name = "PublishDate";
            // 
            // idxDataGridViewTextBoxColumn
            // 
            this.idxDataGridViewTextBoxColumn.DataPropertyName = "idx";
            this.idxDataGridViewTextBoxColumn.HeaderText = "idx";
            this.idxDataGridViewTextBoxColumn.Name = "idxDataGridViewTextBoxColumn";
            this.idxDataGridViewTextBoxColumn.Visible = false;
            // 
            // imageTempPath
            // 
            this.imageTempPath.DataPropertyName = "ImageTempPath";
            this.imageTempPath.HeaderText = "ImageTempPath";
            this.imageTempPath.Name = "imageTempPath";
            this.imageTempPath.Visible = false;
            // 
            // myBooksTable
            // 
            this.myBooksTable.DataSetName = "BooksTable";
            this.myBooksTable.Locale = new System.Globalization.CultureInfo("en");
            this.myBooksTable.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.DataPropertyName = "CoverImage";
            this.dataGridViewImageColumn1.HeaderText = "Cover Image";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            // 
            // coverImageDataGridViewImageColumn
            // 
            this.coverImageDataGridViewImageColumn.DataPropertyName = "CoverImage";
            this.coverImageDataGridViewImageColumn.HeaderText = "CoverImage";
            this.coverImageDataGridViewImageColumn.Name = "coverImageDataGridViewImageColumn";
            // 
            // dataGridViewProgressColumn1
            // 
            this.dataGridViewProgressColumn1.HeaderText = "Progress";
            this.dataGridViewProgressColumn1.Name = "dataGridViewProgressColumn1";

            #region frmBulkAddBooks
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(883, 641);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBulkAddBooks";
            this.Text = "Add Books";
            this.Load += new System.EventHandler(this.frmBulkAddBooks_Load);
            this.Resize += new System.EventHandler(this.frmBulkAddBooks_Resize);
            #endregion

           

            this.toolStripTableControl.ResumeLayout(false);
            this.toolStripTableControl.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panelCoverImage.ResumeLayout(false);
            this.panelCoverImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCoverImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBooks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myBooksTable)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region SetControlsText()
        private void SetControlsText()
        {
            toolStripButtonMerge.Text = eLibrary.Strings.Language.frmBulkAddBooks_toolStripButtonMerge;
            toolStripButtonSplit.Text = eLibrary.Strings.Language.frmBulkAddBooks_toolStripButtonSplit;
            toolStripButtonRemove.Text = eLibrary.Strings.Language.frmBulkAddBooks_toolStripButtonRemove;
            toolStripButtonBrowseForFiles.Text = eLibrary.Strings.Language.frmBulkAddBooks_toolStripButtonBrowseForFiles;
            toolStripContainer1.Text = eLibrary.Strings.Language.frmBulkAddBooks_toolStripContainer1;
            DataSourceChooser.Text = eLibrary.Strings.Language.frmBulkAddBooks_DataSourceChooser;
            includeAmazonTagsToolStripMenuItem.Text = eLibrary.Strings.Language.frmBulkAddBooks_includeAmazonTagsToolStripMenuItem;
            toolStripButtonGo.Text = eLibrary.Strings.Language.frmBulkAddBooks_toolStripButtonGo;
            toolStripButtonAddToLibrary.Text = eLibrary.Strings.Language.frmBulkAddBooks_toolStripButtonAddToLibrary;
            linkLabelCloseImage.Text = eLibrary.Strings.Language.frmBulkAddBooks_linkLabelCloseImage;
            this.Text = eLibrary.Strings.Language.frmBulkAddBooks_Text;
        }
        #endregion
    }
}
