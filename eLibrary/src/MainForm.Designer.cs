namespace eLibrary
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("All");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("PDF", 1, 1);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("CHM", 0, 0);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("By Type", new System.Windows.Forms.TreeNode[] { treeNode2, treeNode3 });
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Details", 3, 3);
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Small Icons", 6, 6);
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Large Icons");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("List", 5, 5);
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Tile", 7, 7);
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("List View Type", new System.Windows.Forms.TreeNode[] { treeNode5, treeNode6, treeNode7, treeNode8, treeNode9 });
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.saveLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.importLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.layoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.filterByTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cHMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.libraryMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.addFolderMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.scanCollectionMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.removeEbookFromLibrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearEbookMetadataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.clearLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.retrieveMetadataFromInternetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.retrieveBookCoverFromInternetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.openARandomEBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.libraryStatisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.btnAddFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnOpenEbook = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteBook = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.btnWebMetadata = new System.Windows.Forms.ToolStripButton();
            this.btnCover = new System.Windows.Forms.ToolStripButton();
            this.btnAllInfo = new System.Windows.Forms.ToolStripButton();
            this.btnSimilar = new System.Windows.Forms.ToolStripButton();
            this.txtQuickSearch = new System.Windows.Forms.TextBox();
            this.btnQuickSearch = new System.Windows.Forms.Button();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statusPanel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.viewEbooks = new System.Windows.Forms.ListView();
            this.titleCol = new System.Windows.Forms.ColumnHeader();
            this.typeCol = new System.Windows.Forms.ColumnHeader();
            this.sizeCol = new System.Windows.Forms.ColumnHeader();
            this.filenameCol = new System.Windows.Forms.ColumnHeader();
            this.ebookMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxtOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxtDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.ctxtMetaInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.retrieveEBookCoverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getMoreInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showSimilarBooksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.largeTypeImages = new System.Windows.Forms.ImageList(this.components);
            this.smallTypeImages = new System.Windows.Forms.ImageList(this.components);
            this.ebookDisplay = new System.Windows.Forms.WebBrowser();
            this.label1 = new System.Windows.Forms.Label();
            this.optionTree = new System.Windows.Forms.TreeView();
            this.ofdImportLib = new System.Windows.Forms.OpenFileDialog();
            this.sfdExportLib = new System.Windows.Forms.SaveFileDialog();
            this.collectionScanner = new System.ComponentModel.BackgroundWorker();
            this.updateBackgndChecker = new System.ComponentModel.BackgroundWorker();
            this.tocBgWorker = new System.ComponentModel.BackgroundWorker();
            this.menuStrip.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.panel1.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.ebookMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.viewToolStripMenuItem,
            this.libraryMenu,
            this.toolsToolStripMenuItem,
            this.helpMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(784, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveLibraryToolStripMenuItem,
            this.toolStripSeparator13,
            this.importLibraryToolStripMenuItem,
            this.exportLibraryToolStripMenuItem,
            this.toolStripSeparator1,
            this.quitToolStripMenuItem});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(35, 20);
            this.fileMenu.Text = "File";
            // 
            // saveLibraryToolStripMenuItem
            // 
            this.saveLibraryToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveLibraryToolStripMenuItem.Image")));
            this.saveLibraryToolStripMenuItem.Name = "saveLibraryToolStripMenuItem";
            this.saveLibraryToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveLibraryToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.saveLibraryToolStripMenuItem.Text = "Save Library";
            this.saveLibraryToolStripMenuItem.Click += new System.EventHandler(this.saveLibraryToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(180, 6);
            // 
            // importLibraryToolStripMenuItem
            // 
            this.importLibraryToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("importLibraryToolStripMenuItem.Image")));
            this.importLibraryToolStripMenuItem.Name = "importLibraryToolStripMenuItem";
            this.importLibraryToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.importLibraryToolStripMenuItem.Text = "Import Library";
            this.importLibraryToolStripMenuItem.Click += new System.EventHandler(this.importLibraryToolStripMenuItem_Click);
            // 
            // exportLibraryToolStripMenuItem
            // 
            this.exportLibraryToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportLibraryToolStripMenuItem.Image")));
            this.exportLibraryToolStripMenuItem.Name = "exportLibraryToolStripMenuItem";
            this.exportLibraryToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.exportLibraryToolStripMenuItem.Text = "Export Library";
            this.exportLibraryToolStripMenuItem.Click += new System.EventHandler(this.exportLibraryToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(180, 6);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("quitToolStripMenuItem.Image")));
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.layoutToolStripMenuItem,
            this.toolStripSeparator5,
            this.filterByTypeToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // layoutToolStripMenuItem
            // 
            this.layoutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.horizontalToolStripMenuItem,
            this.verticalToolStripMenuItem});
            this.layoutToolStripMenuItem.Name = "layoutToolStripMenuItem";
            this.layoutToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.layoutToolStripMenuItem.Text = "Layout";
            // 
            // horizontalToolStripMenuItem
            // 
            this.horizontalToolStripMenuItem.Name = "horizontalToolStripMenuItem";
            this.horizontalToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.horizontalToolStripMenuItem.Text = "Horizontal";
            this.horizontalToolStripMenuItem.Click += new System.EventHandler(this.horizontalToolStripMenuItem_Click);
            // 
            // verticalToolStripMenuItem
            // 
            this.verticalToolStripMenuItem.Name = "verticalToolStripMenuItem";
            this.verticalToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.verticalToolStripMenuItem.Text = "Vertical";
            this.verticalToolStripMenuItem.Click += new System.EventHandler(this.verticalToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(148, 6);
            // 
            // filterByTypeToolStripMenuItem
            // 
            this.filterByTypeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pDFToolStripMenuItem,
            this.cHMToolStripMenuItem});
            this.filterByTypeToolStripMenuItem.Name = "filterByTypeToolStripMenuItem";
            this.filterByTypeToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.filterByTypeToolStripMenuItem.Text = "Filter By Type";
            // 
            // pDFToolStripMenuItem
            // 
            this.pDFToolStripMenuItem.Name = "pDFToolStripMenuItem";
            this.pDFToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.pDFToolStripMenuItem.Text = "PDF";
            this.pDFToolStripMenuItem.Click += new System.EventHandler(this.pDFToolStripMenuItem_Click);
            // 
            // cHMToolStripMenuItem
            // 
            this.cHMToolStripMenuItem.Name = "cHMToolStripMenuItem";
            this.cHMToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.cHMToolStripMenuItem.Text = "CHM";
            this.cHMToolStripMenuItem.Click += new System.EventHandler(this.cHMToolStripMenuItem_Click);
            // 
            // libraryMenu
            // 
            this.libraryMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFolderMenu,
            this.toolStripSeparator3,
            this.scanCollectionMenu,
            this.toolStripSeparator4,
            this.removeEbookFromLibrToolStripMenuItem,
            this.clearEbookMetadataToolStripMenuItem,
            this.toolStripSeparator12,
            this.clearLibraryToolStripMenuItem});
            this.libraryMenu.Name = "libraryMenu";
            this.libraryMenu.Size = new System.Drawing.Size(52, 20);
            this.libraryMenu.Text = "Library";
            // 
            // addFolderMenu
            // 
            this.addFolderMenu.Image = ((System.Drawing.Image)(resources.GetObject("addFolderMenu.Image")));
            this.addFolderMenu.Name = "addFolderMenu";
            this.addFolderMenu.Size = new System.Drawing.Size(217, 22);
            this.addFolderMenu.Text = "Add Folder";
            this.addFolderMenu.Click += new System.EventHandler(this.btnAddFolder_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(214, 6);
            // 
            // scanCollectionMenu
            // 
            this.scanCollectionMenu.Image = ((System.Drawing.Image)(resources.GetObject("scanCollectionMenu.Image")));
            this.scanCollectionMenu.Name = "scanCollectionMenu";
            this.scanCollectionMenu.Size = new System.Drawing.Size(217, 22);
            this.scanCollectionMenu.Text = "Scan Collection";
            this.scanCollectionMenu.Click += new System.EventHandler(this.scanCollectionMenu_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(214, 6);
            // 
            // removeEbookFromLibrToolStripMenuItem
            // 
            this.removeEbookFromLibrToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("removeEbookFromLibrToolStripMenuItem.Image")));
            this.removeEbookFromLibrToolStripMenuItem.Name = "removeEbookFromLibrToolStripMenuItem";
            this.removeEbookFromLibrToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.removeEbookFromLibrToolStripMenuItem.Text = "Remove Ebook from Library";
            this.removeEbookFromLibrToolStripMenuItem.Click += new System.EventHandler(this.btnDeleteBook_Click);
            // 
            // clearEbookMetadataToolStripMenuItem
            // 
            this.clearEbookMetadataToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("clearEbookMetadataToolStripMenuItem.Image")));
            this.clearEbookMetadataToolStripMenuItem.Name = "clearEbookMetadataToolStripMenuItem";
            this.clearEbookMetadataToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.clearEbookMetadataToolStripMenuItem.Text = "Clear Ebook Metadata";
            this.clearEbookMetadataToolStripMenuItem.Click += new System.EventHandler(this.clearEbookMetadataToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(214, 6);
            // 
            // clearLibraryToolStripMenuItem
            // 
            this.clearLibraryToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("clearLibraryToolStripMenuItem.Image")));
            this.clearLibraryToolStripMenuItem.Name = "clearLibraryToolStripMenuItem";
            this.clearLibraryToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.clearLibraryToolStripMenuItem.Text = "Clear Collection";
            this.clearLibraryToolStripMenuItem.Click += new System.EventHandler(this.clearLibraryToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.retrieveMetadataFromInternetToolStripMenuItem,
            this.retrieveBookCoverFromInternetToolStripMenuItem,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripSeparator10,
            this.openARandomEBookToolStripMenuItem,
            this.toolStripSeparator9,
            this.libraryStatisticsToolStripMenuItem,
            this.toolStripSeparator7,
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // retrieveMetadataFromInternetToolStripMenuItem
            // 
            this.retrieveMetadataFromInternetToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("retrieveMetadataFromInternetToolStripMenuItem.Image")));
            this.retrieveMetadataFromInternetToolStripMenuItem.Name = "retrieveMetadataFromInternetToolStripMenuItem";
            this.retrieveMetadataFromInternetToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.retrieveMetadataFromInternetToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.retrieveMetadataFromInternetToolStripMenuItem.Text = "Retrieve metadata from Internet";
            this.retrieveMetadataFromInternetToolStripMenuItem.Click += new System.EventHandler(this.btnWebMetadata_Click);
            // 
            // retrieveBookCoverFromInternetToolStripMenuItem
            // 
            this.retrieveBookCoverFromInternetToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("retrieveBookCoverFromInternetToolStripMenuItem.Image")));
            this.retrieveBookCoverFromInternetToolStripMenuItem.Name = "retrieveBookCoverFromInternetToolStripMenuItem";
            this.retrieveBookCoverFromInternetToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.retrieveBookCoverFromInternetToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.retrieveBookCoverFromInternetToolStripMenuItem.Text = "Retrieve book cover from Internet";
            this.retrieveBookCoverFromInternetToolStripMenuItem.Click += new System.EventHandler(this.retrieveBookCoverFromInternetToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem2.Image")));
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.toolStripMenuItem2.Size = new System.Drawing.Size(304, 22);
            this.toolStripMenuItem2.Text = "Get More Info (Reviews, Prices...)";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.btnAllInfo_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem3.Image")));
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.toolStripMenuItem3.Size = new System.Drawing.Size(304, 22);
            this.toolStripMenuItem3.Text = "Search Similar Books";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.btnSimilar_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(301, 6);
            // 
            // openARandomEBookToolStripMenuItem
            // 
            this.openARandomEBookToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openARandomEBookToolStripMenuItem.Image")));
            this.openARandomEBookToolStripMenuItem.Name = "openARandomEBookToolStripMenuItem";
            this.openARandomEBookToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.openARandomEBookToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.openARandomEBookToolStripMenuItem.Text = "Open a random eBook from Collection";
            this.openARandomEBookToolStripMenuItem.Click += new System.EventHandler(this.openARandomEBookToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(301, 6);
            // 
            // libraryStatisticsToolStripMenuItem
            // 
            this.libraryStatisticsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("libraryStatisticsToolStripMenuItem.Image")));
            this.libraryStatisticsToolStripMenuItem.Name = "libraryStatisticsToolStripMenuItem";
            this.libraryStatisticsToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.libraryStatisticsToolStripMenuItem.Text = "Library Statistics";
            this.libraryStatisticsToolStripMenuItem.Click += new System.EventHandler(this.libraryStatisticsToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(301, 6);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("optionsToolStripMenuItem.Image")));
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.toolStripSeparator2,
            this.checkForUpdatesToolStripMenuItem,
            this.toolStripSeparator8,
            this.aboutToolStripMenuItem});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(40, 20);
            this.helpMenu.Text = "Help";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripMenuItem.Image")));
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(173, 6);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("checkForUpdatesToolStripMenuItem.Image")));
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check For Updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(173, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutToolStripMenuItem.Image")));
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.aboutToolStripMenuItem.Text = "About eLibrary";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolBar
            // 
            this.toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddFolder,
            this.toolStripSeparator6,
            this.btnOpenEbook,
            this.btnDeleteBook,
            this.toolStripSeparator11,
            this.btnWebMetadata,
            this.btnCover,
            this.btnAllInfo,
            this.btnSimilar});
            this.toolBar.Location = new System.Drawing.Point(0, 24);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(784, 31);
            this.toolBar.TabIndex = 1;
            this.toolBar.Text = "toolBar";
            // 
            // btnAddFolder
            // 
            this.btnAddFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFolder.Image")));
            this.btnAddFolder.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddFolder.Name = "btnAddFolder";
            this.btnAddFolder.Size = new System.Drawing.Size(28, 28);
            this.btnAddFolder.Text = "Add Folders to Collection";
            this.btnAddFolder.Click += new System.EventHandler(this.btnAddFolder_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 31);
            // 
            // btnOpenEbook
            // 
            this.btnOpenEbook.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpenEbook.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenEbook.Image")));
            this.btnOpenEbook.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOpenEbook.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenEbook.Name = "btnOpenEbook";
            this.btnOpenEbook.Size = new System.Drawing.Size(28, 28);
            this.btnOpenEbook.Text = "Open the eBook";
            this.btnOpenEbook.Click += new System.EventHandler(this.btnOpenEbook_Click);
            // 
            // btnDeleteBook
            // 
            this.btnDeleteBook.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeleteBook.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteBook.Image")));
            this.btnDeleteBook.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDeleteBook.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteBook.Name = "btnDeleteBook";
            this.btnDeleteBook.Size = new System.Drawing.Size(28, 28);
            this.btnDeleteBook.Text = "Remove the book from the library";
            this.btnDeleteBook.Click += new System.EventHandler(this.btnDeleteBook_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 31);
            // 
            // btnWebMetadata
            // 
            this.btnWebMetadata.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnWebMetadata.Image = ((System.Drawing.Image)(resources.GetObject("btnWebMetadata.Image")));
            this.btnWebMetadata.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnWebMetadata.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWebMetadata.Name = "btnWebMetadata";
            this.btnWebMetadata.Size = new System.Drawing.Size(28, 28);
            this.btnWebMetadata.Text = "Retrieve Book Metadata From Internet";
            this.btnWebMetadata.Click += new System.EventHandler(this.btnWebMetadata_Click);
            // 
            // btnCover
            // 
            this.btnCover.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCover.Image = ((System.Drawing.Image)(resources.GetObject("btnCover.Image")));
            this.btnCover.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCover.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCover.Name = "btnCover";
            this.btnCover.Size = new System.Drawing.Size(28, 28);
            this.btnCover.Text = "Retrieve Book Cover ";
            this.btnCover.Click += new System.EventHandler(this.retrieveBookCoverFromInternetToolStripMenuItem_Click);
            // 
            // btnAllInfo
            // 
            this.btnAllInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAllInfo.Image = ((System.Drawing.Image)(resources.GetObject("btnAllInfo.Image")));
            this.btnAllInfo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAllInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAllInfo.Name = "btnAllInfo";
            this.btnAllInfo.Size = new System.Drawing.Size(28, 28);
            this.btnAllInfo.Text = "toolStripButton1";
            this.btnAllInfo.ToolTipText = "Get More Info (Reviews,Price...)";
            this.btnAllInfo.Click += new System.EventHandler(this.btnAllInfo_Click);
            // 
            // btnSimilar
            // 
            this.btnSimilar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSimilar.Image = ((System.Drawing.Image)(resources.GetObject("btnSimilar.Image")));
            this.btnSimilar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSimilar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSimilar.Name = "btnSimilar";
            this.btnSimilar.Size = new System.Drawing.Size(28, 28);
            this.btnSimilar.Click += new System.EventHandler(this.btnSimilar_Click);
            // 
            // txtQuickSearch
            // 
            this.txtQuickSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQuickSearch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtQuickSearch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtQuickSearch.Location = new System.Drawing.Point(195, 59);
            this.txtQuickSearch.Name = "txtQuickSearch";
            this.txtQuickSearch.Size = new System.Drawing.Size(560, 20);
            this.txtQuickSearch.TabIndex = 4;
            this.txtQuickSearch.Tag = "Enter keywords";
            this.txtQuickSearch.MouseHover += new System.EventHandler(this.txtQuickSearch_MouseHover);
            this.txtQuickSearch.TextChanged += new System.EventHandler(this.txtQuickSearch_TextChanged);
            // 
            // btnQuickSearch
            // 
            this.btnQuickSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuickSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnQuickSearch.Image")));
            this.btnQuickSearch.Location = new System.Drawing.Point(757, 58);
            this.btnQuickSearch.Name = "btnQuickSearch";
            this.btnQuickSearch.Size = new System.Drawing.Size(20, 20);
            this.btnQuickSearch.TabIndex = 5;
            this.btnQuickSearch.UseVisualStyleBackColor = true;
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar,
            this.statusPanel1,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusBar.Location = new System.Drawing.Point(0, 542);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(784, 22);
            this.statusBar.TabIndex = 7;
            this.statusBar.Text = "statusStrip1";
            // 
            // progressBar
            // 
            this.progressBar.MarqueeAnimationSpeed = 50;
            this.progressBar.Name = "progressBar";
            this.progressBar.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.progressBar.Size = new System.Drawing.Size(100, 16);
            this.progressBar.Step = 5;
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.Visible = false;
            // 
            // statusPanel1
            // 
            this.statusPanel1.AutoSize = false;
            this.statusPanel1.Name = "statusPanel1";
            this.statusPanel1.Size = new System.Drawing.Size(200, 17);
            this.statusPanel1.ToolTipText = "\r\n\r\n\r\n";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabel1.Text = "text";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(200, 17);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.splitContainer);
            this.panel1.Location = new System.Drawing.Point(195, 85);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(582, 454);
            this.panel1.TabIndex = 8;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.viewEbooks);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.ebookDisplay);
            this.splitContainer.Size = new System.Drawing.Size(582, 454);
            this.splitContainer.SplitterDistance = 252;
            this.splitContainer.SplitterIncrement = 2;
            this.splitContainer.SplitterWidth = 10;
            this.splitContainer.TabIndex = 0;
            // 
            // viewEbooks
            // 
            this.viewEbooks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.titleCol,
            this.typeCol,
            this.sizeCol,
            this.filenameCol});
            this.viewEbooks.ContextMenuStrip = this.ebookMenu;
            this.viewEbooks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewEbooks.FullRowSelect = true;
            this.viewEbooks.GridLines = true;
            this.viewEbooks.HideSelection = false;
            this.viewEbooks.LargeImageList = this.largeTypeImages;
            this.viewEbooks.Location = new System.Drawing.Point(0, 0);
            this.viewEbooks.Margin = new System.Windows.Forms.Padding(0);
            this.viewEbooks.Name = "viewEbooks";
            this.viewEbooks.ShowGroups = false;
            this.viewEbooks.Size = new System.Drawing.Size(252, 454);
            this.viewEbooks.SmallImageList = this.smallTypeImages;
            this.viewEbooks.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.viewEbooks.TabIndex = 0;
            this.viewEbooks.UseCompatibleStateImageBehavior = false;
            this.viewEbooks.View = System.Windows.Forms.View.Details;
            this.viewEbooks.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.viewEbooks_DrawItem);
            this.viewEbooks.DoubleClick += new System.EventHandler(this.viewEbooks_DoubleClick);
            this.viewEbooks.SelectedIndexChanged += new System.EventHandler(this.viewEbooks_SelectedIndexChanged);
            this.viewEbooks.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.viewEbooks_ColumnClick);
            // 
            // titleCol
            // 
            this.titleCol.Text = "Title";
            this.titleCol.Width = 137;
            // 
            // typeCol
            // 
            this.typeCol.Text = "Type";
            // 
            // sizeCol
            // 
            this.sizeCol.Text = "Size";
            // 
            // filenameCol
            // 
            this.filenameCol.Text = "Path";
            this.filenameCol.Width = 171;
            // 
            // ebookMenu
            // 
            this.ebookMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxtOpen,
            this.ctxtDelete,
            this.toolStripSeparator14,
            this.ctxtMetaInfo,
            this.retrieveEBookCoverToolStripMenuItem,
            this.getMoreInfoToolStripMenuItem,
            this.showSimilarBooksToolStripMenuItem});
            this.ebookMenu.Name = "ebookMenu";
            this.ebookMenu.Size = new System.Drawing.Size(191, 142);
            this.ebookMenu.Text = "Ebook Actions";
            // 
            // ctxtOpen
            // 
            this.ctxtOpen.Image = ((System.Drawing.Image)(resources.GetObject("ctxtOpen.Image")));
            this.ctxtOpen.Name = "ctxtOpen";
            this.ctxtOpen.Size = new System.Drawing.Size(190, 22);
            this.ctxtOpen.Text = "Open Ebook";
            this.ctxtOpen.Click += new System.EventHandler(this.btnOpenEbook_Click);
            // 
            // ctxtDelete
            // 
            this.ctxtDelete.Image = ((System.Drawing.Image)(resources.GetObject("ctxtDelete.Image")));
            this.ctxtDelete.Name = "ctxtDelete";
            this.ctxtDelete.Size = new System.Drawing.Size(190, 22);
            this.ctxtDelete.Text = "Delete Ebook";
            this.ctxtDelete.Click += new System.EventHandler(this.btnDeleteBook_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(187, 6);
            // 
            // ctxtMetaInfo
            // 
            this.ctxtMetaInfo.Image = ((System.Drawing.Image)(resources.GetObject("ctxtMetaInfo.Image")));
            this.ctxtMetaInfo.Name = "ctxtMetaInfo";
            this.ctxtMetaInfo.Size = new System.Drawing.Size(190, 22);
            this.ctxtMetaInfo.Text = "Download Metadata";
            this.ctxtMetaInfo.Click += new System.EventHandler(this.btnWebMetadata_Click);
            // 
            // retrieveEBookCoverToolStripMenuItem
            // 
            this.retrieveEBookCoverToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("retrieveEBookCoverToolStripMenuItem.Image")));
            this.retrieveEBookCoverToolStripMenuItem.Name = "retrieveEBookCoverToolStripMenuItem";
            this.retrieveEBookCoverToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.retrieveEBookCoverToolStripMenuItem.Text = "Retrieve eBook Cover";
            this.retrieveEBookCoverToolStripMenuItem.Click += new System.EventHandler(this.retrieveBookCoverFromInternetToolStripMenuItem_Click);
            // 
            // getMoreInfoToolStripMenuItem
            // 
            this.getMoreInfoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("getMoreInfoToolStripMenuItem.Image")));
            this.getMoreInfoToolStripMenuItem.Name = "getMoreInfoToolStripMenuItem";
            this.getMoreInfoToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.getMoreInfoToolStripMenuItem.Text = "Get More Info";
            this.getMoreInfoToolStripMenuItem.Click += new System.EventHandler(this.btnAllInfo_Click);
            // 
            // showSimilarBooksToolStripMenuItem
            // 
            this.showSimilarBooksToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("showSimilarBooksToolStripMenuItem.Image")));
            this.showSimilarBooksToolStripMenuItem.Name = "showSimilarBooksToolStripMenuItem";
            this.showSimilarBooksToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.showSimilarBooksToolStripMenuItem.Text = "Show Similar Books";
            this.showSimilarBooksToolStripMenuItem.Click += new System.EventHandler(this.btnSimilar_Click);
            // 
            // largeTypeImages
            // 
            this.largeTypeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("largeTypeImages.ImageStream")));
            this.largeTypeImages.TransparentColor = System.Drawing.Color.Transparent;
            this.largeTypeImages.Images.SetKeyName(0, "Help.png");
            this.largeTypeImages.Images.SetKeyName(1, "PDF.png");
            // 
            // smallTypeImages
            // 
            this.smallTypeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("smallTypeImages.ImageStream")));
            this.smallTypeImages.TransparentColor = System.Drawing.Color.Transparent;
            this.smallTypeImages.Images.SetKeyName(0, "help0001.png");
            this.smallTypeImages.Images.SetKeyName(1, "Acorbat.png");
            this.smallTypeImages.Images.SetKeyName(2, "book.png");
            this.smallTypeImages.Images.SetKeyName(3, "details.png");
            this.smallTypeImages.Images.SetKeyName(4, "large.png");
            this.smallTypeImages.Images.SetKeyName(5, "list.png");
            this.smallTypeImages.Images.SetKeyName(6, "small.png");
            this.smallTypeImages.Images.SetKeyName(7, "tiles.png");
            this.smallTypeImages.Images.SetKeyName(8, "up.jpg");
            this.smallTypeImages.Images.SetKeyName(9, "down.jpg");
            // 
            // ebookDisplay
            // 
            this.ebookDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ebookDisplay.Location = new System.Drawing.Point(0, 0);
            this.ebookDisplay.MinimumSize = new System.Drawing.Size(20, 20);
            this.ebookDisplay.Name = "ebookDisplay";
            this.ebookDisplay.Size = new System.Drawing.Size(320, 454);
            this.ebookDisplay.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Display Options : ";
            // 
            // optionTree
            // 
            this.optionTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.optionTree.ImageIndex = 2;
            this.optionTree.ImageList = this.smallTypeImages;
            this.optionTree.ItemHeight = 25;
            this.optionTree.Location = new System.Drawing.Point(12, 85);
            this.optionTree.Name = "optionTree";
            treeNode1.Checked = true;
            treeNode1.ImageKey = "(default)";
            treeNode1.Name = "nodeAll";
            treeNode1.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode1.SelectedImageKey = "(default)";
            treeNode1.Text = "All";
            treeNode1.ToolTipText = "Display All eBooks";
            treeNode2.ImageIndex = 1;
            treeNode2.Name = "nodePDF";
            treeNode2.SelectedImageIndex = 1;
            treeNode2.Text = "PDF";
            treeNode2.ToolTipText = "Display PDF eBooks";
            treeNode3.ImageIndex = 0;
            treeNode3.Name = "nodeCHM";
            treeNode3.SelectedImageIndex = 0;
            treeNode3.Text = "CHM";
            treeNode3.ToolTipText = "Displays CHM eBooks";
            treeNode4.Name = "nodeByType";
            treeNode4.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode4.Text = "By Type";
            treeNode4.ToolTipText = "Display eBooks by Type";
            treeNode5.ImageIndex = 3;
            treeNode5.Name = "nodeDetails";
            treeNode5.SelectedImageIndex = 3;
            treeNode5.Text = "Details";
            treeNode6.ImageIndex = 6;
            treeNode6.Name = "nodeSmallIcon";
            treeNode6.SelectedImageIndex = 6;
            treeNode6.Text = "Small Icons";
            treeNode7.ImageKey = "large.png";
            treeNode7.Name = "nodeLargeIcon";
            treeNode7.SelectedImageIndex = 4;
            treeNode7.Text = "Large Icons";
            treeNode8.ImageIndex = 5;
            treeNode8.Name = "nodeList";
            treeNode8.SelectedImageIndex = 5;
            treeNode8.Text = "List";
            treeNode9.ImageIndex = 7;
            treeNode9.Name = "nodeTile";
            treeNode9.SelectedImageIndex = 7;
            treeNode9.Text = "Tile";
            treeNode10.Name = "nodeViewType";
            treeNode10.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode10.Text = "List View Type";
            this.optionTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode4,
            treeNode10});
            this.optionTree.SelectedImageIndex = 2;
            this.optionTree.Size = new System.Drawing.Size(162, 454);
            this.optionTree.TabIndex = 10;
            this.optionTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.optionTree_AfterSelect);
            // 
            // ofdImportLib
            // 
            this.ofdImportLib.FileName = "library";
            this.ofdImportLib.Filter = "XML Files(*.xml)|*.xml";
            this.ofdImportLib.Title = "Choose Library file...";
            // 
            // sfdExportLib
            // 
            this.sfdExportLib.Filter = "XML Files(*.xml)|*.xml";
            this.sfdExportLib.Title = "Save to library";
            // 
            // collectionScanner
            // 
            this.collectionScanner.DoWork += new System.ComponentModel.DoWorkEventHandler(this.collectionScanner_DoWork);
            this.collectionScanner.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.collectionScanner_RunWorkerCompleted);
            // 
            // updateBackgndChecker
            // 
            this.updateBackgndChecker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.updateBackgndChecker_DoWork);
            this.updateBackgndChecker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.updateBackgndChecker_RunWorkerCompleted);
            // 
            // tocBgWorker
            // 
            this.tocBgWorker.WorkerSupportsCancellation = true;
            this.tocBgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.tocBgWorker_DoWork);
            this.tocBgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.tocBgWorker_RunWorkerCompleted);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 564);
            this.Controls.Add(this.optionTree);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.btnQuickSearch);
            this.Controls.Add(this.txtQuickSearch);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(641, 476);
            this.Name = "MainForm";
            this.Text = "eLibrary";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.LocationChanged += new System.EventHandler(this.MainForm_LocationChanged);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ebookMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripMenuItem libraryMenu;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripButton btnAddFolder;
        private System.Windows.Forms.TextBox txtQuickSearch;
        private System.Windows.Forms.Button btnQuickSearch;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ListView viewEbooks;
        private System.Windows.Forms.WebBrowser ebookDisplay;
        private System.Windows.Forms.ToolStripMenuItem importLibraryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportLibraryToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFolderMenu;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scanCollectionMenu;
        private System.Windows.Forms.ColumnHeader titleCol;
        private System.Windows.Forms.ColumnHeader typeCol;
        private System.Windows.Forms.ColumnHeader sizeCol;
        private System.Windows.Forms.ColumnHeader filenameCol;
        private System.Windows.Forms.ImageList smallTypeImages;
        private System.Windows.Forms.ImageList largeTypeImages;
        private System.Windows.Forms.ToolStripStatusLabel statusPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView optionTree;
        private System.Windows.Forms.ToolStripButton btnOpenEbook;
        private System.Windows.Forms.OpenFileDialog ofdImportLib;
        private System.Windows.Forms.SaveFileDialog sfdExportLib;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem clearLibraryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem layoutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem horizontalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verticalToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem filterByTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cHMToolStripMenuItem;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem libraryStatisticsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnDeleteBook;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton btnWebMetadata;
        private System.Windows.Forms.ToolStripMenuItem clearEbookMetadataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openARandomEBookToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem removeEbookFromLibrToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem retrieveMetadataFromInternetToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.ComponentModel.BackgroundWorker collectionScanner;
        private System.ComponentModel.BackgroundWorker updateBackgndChecker;
        private System.ComponentModel.BackgroundWorker tocBgWorker;
        private System.Windows.Forms.ToolStripMenuItem retrieveBookCoverFromInternetToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnAllInfo;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripButton btnCover;
        private System.Windows.Forms.ToolStripButton btnSimilar;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem saveLibraryToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ContextMenuStrip ebookMenu;
        private System.Windows.Forms.ToolStripMenuItem ctxtOpen;
        private System.Windows.Forms.ToolStripMenuItem ctxtDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem ctxtMetaInfo;
        private System.Windows.Forms.ToolStripMenuItem retrieveEBookCoverToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getMoreInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showSimilarBooksToolStripMenuItem;
    }
}
