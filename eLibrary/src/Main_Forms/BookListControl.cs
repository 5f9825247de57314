/*
 * Shows a list of DbBook objects in a ListView, either as tiles with cover thumbnails or as a
 * details table, and turns right clicks and double clicks into events that carry the selected
 * books. Setting Books rebuilds every item through DisplayBooks. DisplayBooks keeps one scaled
 * cover per ISBN in an image list, so covers are not read from disk again on later rebuilds. The
 * ISBN is the shared key: it is the item name, the item tag and the image key, and SelectedBooks
 * maps selected items back to book objects through it. The constructor registers the control with
 * UpdateNotifierManager, and the BooksWhere methods then patch the stored list and the cached
 * covers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;

using System.Data;
using DataObjects;

namespace eLibrary.Main_Forms
{
    /// <summary>
    /// Displays a list of books as large covers or as details.
    /// </summary>
    public class BookListControl : System.Windows.Forms.UserControl, IUpdateNotifier
    {
        /// <summary>
        /// The only child control. Each item's Name, Tag and image key are all its book's ISBN, and
        /// SelectedBooks, ItemDrag, BooksWhereDeleted and the image cache depend on that.
        /// </summary>
        private System.Windows.Forms.ListView libraryListView;

        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRemoveTag;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDetails;

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLargeCovers;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem findSimilarBooksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getTagsFromAmazonToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

        private System.Windows.Forms.ContextMenuStrip menuBooksListBlankSpot;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLargeCovers2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDetails2;

        private System.Windows.Forms.ContextMenuStrip menuStripShop;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpenAmazon;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLargeCovers3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDetails3;

        /// <summary>
        /// Shown by libraryListView_MouseDown over an item when ContextMenuToUse is LibaryMenu. Its
        /// first nine entries are enabled or disabled by index in menuBookList_Opening, so
        /// inserting items ahead of them shifts what those loops reach.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip menuBookList;
        /// <summary>
        /// Cache of 84x125 cover thumbnails keyed by ISBN. It survives DisplayBooks calls and is
        /// emptied only by FlushBooksImages or by removal per key in BooksWhereUpdated and
        /// BooksWhereDeleted.
        /// </summary>
        private System.Windows.Forms.ImageList oLargeImageList;

        /// <summary>
        /// Holds the very list given to the Books setter, since List is a reference type and it is
        /// assigned, not copied. Removals done here are seen by whoever else holds that list.
        /// </summary>
        private List<DbBook> CurrentBookList;
        /// <summary>
        /// Set as the ListView's item sorter. libraryListView_ColumnClick keeps its SortColumn and
        /// Order in step with a two-character "&gt; " or "&lt; " prefix on that column's header.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Instructs the control to recognize dragged books so they can b dragged in/out
        /// side it
        /// </summary>
        protected bool _CanDragBooks = false;
        /// <summary>
        /// Dictates whether the control will recognize draged items as B0ols and allow
        /// them to be dropped within the control.
        /// </summary>
        protected bool _CanDropBooks = false;
        /// <summary>
        /// An empty string means no current tag. menuBookList_Opening then disables and retitles
        /// the Remove Tag entry.
        /// </summary>
        protected string _CurrentTag = string.Empty;
        private ContextMenuMode _ContextMenuToUse = ContextMenuMode.LibaryMenu;

        #region delegates and events

        public delegate void BooksDelegate(List<DbBook> Books);
        public delegate void BooksTagDelegate(List<DbBook> Books, string Tag);
        /// <summary>
        /// LibaryMenu uses menuBookList, and a double click views info (or opens the default file
        /// with Shift). ShopMenu uses menuStripShop, and a double click opens the download URL.
        /// None shows no menu over an item and ignores double clicks. The blank-spot menu appears
        /// in every mode.
        /// </summary>
        public enum ContextMenuMode
        {
            LibaryMenu,
            ShopMenu,
            None
        }

        [
           System.ComponentModel.Description("Books menu item clicked: Find Similar Books"),
           System.ComponentModel.Category("eLibrary")
        ]
        public event BooksDelegate FindSimilarBooks;

        [
           System.ComponentModel.Description("Books menu item clicked: Get Amazon Tags"),
           System.ComponentModel.Category("eLibrary")
        ]
        public event BooksDelegate GetTagsFromAmazon;

        /// <summary>
        /// Read each time the book menu opens, to label and enable Remove Tag, and passed to
        /// BooksRemoveTag as the tag to remove.
        /// </summary>
        [
           System.ComponentModel.DefaultValue(""),
           System.ComponentModel.Category("eLibrary"),
           System.ComponentModel.Description("Get/Set the current tag of the the books displayed. Used by the context menu. Blank string for not displaying the 'Remove Tag' item")
        ]
        public string CurrentTag
        {
            get { return _CurrentTag; }
            set { _CurrentTag = value; }
        }

        [
           System.ComponentModel.Category("eLibrary"),
           System.ComponentModel.Description("Choose the context menu type to display")
        ]
        public ContextMenuMode ContextMenuToUse
        {
            get { return _ContextMenuToUse; }
            set { _ContextMenuToUse = value; }
        }

        [
           System.ComponentModel.Description("Books menu item clicked: Remove Tag"),
           System.ComponentModel.Category("eLibrary")
        ]
        public event BooksTagDelegate BooksRemoveTag;

        ///<summary>
        /// Delegate for the DisplayedBooksChnaged event
        ///</summary>
        public delegate void DisplayedBooksChangedDelegate();
        ///<summary>
        /// Fired when the list displayed is changed
        ///</summary>
        [
           System.ComponentModel.Category("eLibrary"),
           System.ComponentModel.Description("Fired when the list displayed is changed")
        ]
        public event DisplayedBooksChangedDelegate DisplayedBooksChanged;

        [
           System.ComponentModel.Description("Books menu item clicked: Open default file"),
           System.ComponentModel.Category("eLibrary")
        ]
        public event BooksDelegate BooksOpenDefaultFile;

        [
           System.ComponentModel.Description("Books menu item clicked: Edit Info"),
           System.ComponentModel.Category("eLibrary")
        ]
        public event BooksDelegate BooksEditInfo;

        [
           System.ComponentModel.Description("Books menu item clicked: View info"),
           System.ComponentModel.Category("eLibrary")
        ]
        public event BooksDelegate BooksViewInfo;

        [
           System.ComponentModel.Description("Books menu item clicked: Delete"),
           System.ComponentModel.Category("eLibrary")
        ]
        public event BooksDelegate BooksDelete;

        #endregion

        /// <summary>
        /// InitializeComponent must run first because every later step touches controls it creates.
        /// The designer's Details view is overridden here with Tile.
        /// </summary>
        public BookListControl()
        {
            InitializeComponent();

            SetControlsText();
            //libraryListView
            lvwColumnSorter = new ListViewColumnSorter();
            // The "> " on the title column below marks it as the column the sorter starts on,
            // because ColumnClick strips two characters from the current sort column's header.
            libraryListView.ListViewItemSorter = lvwColumnSorter;
            libraryListView.Dock = DockStyle.Fill;
            libraryListView.View = View.Tile;
            // A 220x140 tile leaves room beside the 84x125 cover for the item's text.
            libraryListView.TileSize = new Size(220, 140);
            // If the language resources cannot be read, the catch adds the same four columns with
            // English headers and the same widths.
            try
            {
                //order: title,Authors,Publication,PublishDate
                libraryListView.Columns.Add("> " + Strings.Language.m_ResourceManager.GetString("BookListControl_Coloumn_Title"), 350);
                libraryListView.Columns.Add(Strings.Language.m_ResourceManager.GetString("BookListControl_Coloumn_Author"), 200);
                libraryListView.Columns.Add(Strings.Language.m_ResourceManager.GetString("BookListControl_Coloumn_Publisher"), 100);
                libraryListView.Columns.Add(Strings.Language.m_ResourceManager.GetString("Publish Date"), 100);
            }
            catch
            {
                libraryListView.Columns.Add("> Title", 350);
                libraryListView.Columns.Add("Author", 200);
                libraryListView.Columns.Add("Publisher", 100);
                libraryListView.Columns.Add("PublishDate", 100);
            }

            // The image list is built here rather than in the designer. It must exist before Books
            // is first set, because DisplayBooks checks and fills it.
            this.oLargeImageList = new System.Windows.Forms.ImageList();
            this.oLargeImageList.ImageSize = new Size(84, 125);
            libraryListView.LargeImageList = this.oLargeImageList;

            // Registers this IUpdateNotifier with UpdateNotifierManager for book notifications,
            // which arrive through BooksWhereUpdated, BooksWhereAdded and BooksWhereDeleted below.
            UpdateNotifierManager.RegisterMeOnBooks(this);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BookListControl));
            this.libraryListView = new System.Windows.Forms.ListView();
            this.menuBookList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemRemoveTag = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.findSimilarBooksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getTagsFromAmazonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemLargeCovers = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBooksListBlankSpot = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemLargeCovers2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDetails2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStripShop = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemOpenAmazon = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemLargeCovers3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDetails3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBookList.SuspendLayout();
            this.menuBooksListBlankSpot.SuspendLayout();
            this.menuStripShop.SuspendLayout();
            this.SuspendLayout();
            // 
            // libraryListView
            // 
            this.libraryListView.Location = new System.Drawing.Point(12, 12);
            this.libraryListView.Name = "libraryListView";
            this.libraryListView.ShowGroups = false;
            this.libraryListView.ShowItemToolTips = true;
            this.libraryListView.Size = new System.Drawing.Size(125, 95);
            this.libraryListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.libraryListView.TabIndex = 6;
            this.libraryListView.UseCompatibleStateImageBehavior = false;
            this.libraryListView.View = System.Windows.Forms.View.Details;
            this.libraryListView.SelectedIndexChanged += new System.EventHandler(this.libraryListView_SelectedIndexChanged);
            this.libraryListView.DoubleClick += new System.EventHandler(this.libraryListView_DoubleClick);
            this.libraryListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.libraryListView_DragDrop);
            this.libraryListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.libraryListView_ColumnClick);
            this.libraryListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.libraryListView_MouseDown);
            this.libraryListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.libraryListView_ItemDrag);
            // 
            // menuBookList
            // 
            this.menuBookList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator7,
            this.toolStripMenuItemRemoveTag,
            this.toolStripSeparator1,
            this.findSimilarBooksToolStripMenuItem,
            this.getTagsFromAmazonToolStripMenuItem,
            this.toolStripSeparator2,
            this.toolStripMenuItemLargeCovers,
            this.toolStripMenuItemDetails});
            this.menuBookList.Name = "menuStripBooksList";
            this.menuBookList.Size = new System.Drawing.Size(278, 242);
            this.menuBookList.Opening += new System.ComponentModel.CancelEventHandler(this.menuBookList_Opening);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeyDisplayString = "Shift+Double Click";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.openToolStripMenuItem.Text = "Open (Default file)";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.viewToolStripMenuItem.Text = "View book info";
            this.viewToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("editToolStripMenuItem.Image")));
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.editToolStripMenuItem.Text = "Edit book info";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripMenuItem.Image")));
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.deleteToolStripMenuItem.Text = "Delete selected books";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(274, 6);
            // 
            // toolStripMenuItemRemoveTag
            // 
            this.toolStripMenuItemRemoveTag.Name = "toolStripMenuItemRemoveTag";
            this.toolStripMenuItemRemoveTag.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItemRemoveTag.Text = "Remove Tag: ";
            this.toolStripMenuItemRemoveTag.Click += new System.EventHandler(this.toolStripMenuItemRemoveTag_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(274, 6);
            // 
            // findSimilarBooksToolStripMenuItem
            // 
            this.findSimilarBooksToolStripMenuItem.Name = "findSimilarBooksToolStripMenuItem";
            this.findSimilarBooksToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.findSimilarBooksToolStripMenuItem.Text = "Find similar books";
            this.findSimilarBooksToolStripMenuItem.Click += new System.EventHandler(this.findSimilarBooksToolStripMenuItem_Click);
            // 
            // getTagsFromAmazonToolStripMenuItem
            // 
            this.getTagsFromAmazonToolStripMenuItem.Name = "getTagsFromAmazonToolStripMenuItem";
            this.getTagsFromAmazonToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.getTagsFromAmazonToolStripMenuItem.Text = "Get tags from amazon";
            this.getTagsFromAmazonToolStripMenuItem.Click += new System.EventHandler(this.getTagsFromAmazonToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(274, 6);
            // 
            // toolStripMenuItemLargeCovers
            // 
            this.toolStripMenuItemLargeCovers.Name = "toolStripMenuItemLargeCovers";
            this.toolStripMenuItemLargeCovers.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItemLargeCovers.Text = "Large Covers";
            this.toolStripMenuItemLargeCovers.Click += new System.EventHandler(this.toolStripMenuItemLargeCovers_Click);
            // 
            // toolStripMenuItemDetails
            // 
            this.toolStripMenuItemDetails.Name = "toolStripMenuItemDetails";
            this.toolStripMenuItemDetails.Size = new System.Drawing.Size(277, 22);
            this.toolStripMenuItemDetails.Text = "Details";
            this.toolStripMenuItemDetails.Click += new System.EventHandler(this.toolStripMenuItemDetails_Click);
            // 
            // menuBooksListBlankSpot
            // 
            this.menuBooksListBlankSpot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemLargeCovers2,
            this.toolStripMenuItemDetails2});
            this.menuBooksListBlankSpot.Name = "menuStripBooksList";
            this.menuBooksListBlankSpot.Size = new System.Drawing.Size(143, 48);
            this.menuBooksListBlankSpot.Opening += new System.ComponentModel.CancelEventHandler(this.menuBooksListBlankSpot_Opening);
            // 
            // toolStripMenuItemLargeCovers2
            // 
            this.toolStripMenuItemLargeCovers2.Name = "toolStripMenuItemLargeCovers2";
            this.toolStripMenuItemLargeCovers2.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItemLargeCovers2.Text = "Large Covers";
            this.toolStripMenuItemLargeCovers2.Click += new System.EventHandler(this.toolStripMenuItemLargeCovers2_Click);
            // 
            // toolStripMenuItemDetails2
            // 
            this.toolStripMenuItemDetails2.Name = "toolStripMenuItemDetails2";
            this.toolStripMenuItemDetails2.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItemDetails2.Text = "Details";
            this.toolStripMenuItemDetails2.Click += new System.EventHandler(this.toolStripMenuItemDetails2_Click);
            // 
            // menuStripShop
            // 
            this.menuStripShop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOpenAmazon,
            this.toolStripSeparator5,
            this.toolStripMenuItemLargeCovers3,
            this.toolStripMenuItemDetails3});
            this.menuStripShop.Name = "menuStripBooksList";
            this.menuStripShop.Size = new System.Drawing.Size(143, 76);
            // 
            // toolStripMenuItemOpenAmazon
            // 
            this.toolStripMenuItemOpenAmazon.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemOpenAmazon.Image")));
            this.toolStripMenuItemOpenAmazon.Name = "toolStripMenuItemOpenAmazon";
            this.toolStripMenuItemOpenAmazon.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItemOpenAmazon.Text = "Open";
            this.toolStripMenuItemOpenAmazon.Click += new System.EventHandler(this.toolStripMenuItemOpenAmazon_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(139, 6);
            // 
            // toolStripMenuItemLargeCovers3
            // 
            this.toolStripMenuItemLargeCovers3.Name = "toolStripMenuItemLargeCovers3";
            this.toolStripMenuItemLargeCovers3.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItemLargeCovers3.Text = "Large Covers";
            this.toolStripMenuItemLargeCovers3.Click += new System.EventHandler(this.toolStripMenuItemLargeCovers_2_Click);
            // 
            // toolStripMenuItemDetails3
            // 
            this.toolStripMenuItemDetails3.Name = "toolStripMenuItemDetails3";
            this.toolStripMenuItemDetails3.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItemDetails3.Text = "Details";
            this.toolStripMenuItemDetails3.Click += new System.EventHandler(this.toolStripMenuItemDetails_2_Click);
            // 
            // BookListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.libraryListView);
            this.Name = "BookListControl";
            this.Size = new System.Drawing.Size(373, 374);
            this.menuBookList.ResumeLayout(false);
            this.menuBooksListBlankSpot.ResumeLayout(false);
            this.menuStripShop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Controls Text
        /// <summary>
        /// Replaces the designer's English menu texts with localized ones from the shared resource
        /// manager. If the probe read throws, every designer text is left as it is.
        /// </summary>
        private void SetControlsText()
        {
            System.Resources.ResourceManager res_man = null;
            try
            {
                res_man = eLibrary.Strings.Language.m_ResourceManager;
                res_man.GetString("Error"); //just a test, throws if the language resources can't be loaded
            }
            catch
            {
                return; // Unable to read the language file, give up on setting the controls
            }

            this.openToolStripMenuItem.Text = res_man.GetString("BookListControl_openToolStripMenuItem");
            this.viewToolStripMenuItem.Text = res_man.GetString("BookListControl_viewToolStripMenuItem");
            this.editToolStripMenuItem.Text = res_man.GetString("BookListControl_editToolStripMenuItem");
            this.deleteToolStripMenuItem.Text = res_man.GetString("BookListControl_deleteToolStripMenuItem");
            this.toolStripMenuItemRemoveTag.Text = res_man.GetString("BookListControl_toolStripMenuItemRemoveTag");
            this.findSimilarBooksToolStripMenuItem.Text = res_man.GetString("BookListControl_findSimilarBooksToolStripMenuItem");
            this.getTagsFromAmazonToolStripMenuItem.Text = res_man.GetString("BookListControl_getTagsFromAmazonToolStripMenuItem");
            this.toolStripMenuItemLargeCovers.Text = res_man.GetString("BookListControl_toolStripMenuItemLargeCovers");
            this.toolStripMenuItemDetails.Text = res_man.GetString("BookListControl_toolStripMenuItemDetails");
            this.toolStripMenuItemLargeCovers2.Text = res_man.GetString("BookListControl_toolStripMenuItemLargeCovers2");
            this.toolStripMenuItemDetails2.Text = res_man.GetString("BookListControl_toolStripMenuItemDetails2");
            this.toolStripMenuItemOpenAmazon.Text = res_man.GetString("BookListControl_toolStripMenuItemOpenAmazon");
            this.toolStripMenuItemLargeCovers3.Text = res_man.GetString("BookListControl_toolStripMenuItemLargeCovers3");
            this.toolStripMenuItemDetails3.Text = res_man.GetString("BookListControl_toolStripMenuItemDetails3");

        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the diplayed book list
        /// </summary>
        [
        System.ComponentModel.Category("eLibrary"),
        System.ComponentModel.Description("Get/Set the displayed book's list")
        ]
        public List<DbBook> Books
        {
            // Returns the stored list itself, so callers that change it bypass DisplayBooks until
            // Books is set again.
            get
            {
                return this.CurrentBookList;
            }
            // Every non-null assignment rebuilds all items and raises DisplayedBooksChanged. A
            // null assignment is stored but leaves the old items on screen.
            set
            {
                this.CurrentBookList = value;
                if (CurrentBookList == null) return;
                DisplayBooks();
            }
        }

        /// <summary>
        /// Gets/Sets whether this control can drag it's books
        /// </summary>
        [
        System.ComponentModel.Category("eLibrary"),
        System.ComponentModel.Description("Can books be dragged from this control")
        ]
        public bool CanDragBooks
        {
            get { return this._CanDragBooks; }
            set { this._CanDragBooks = value; }
        }
        /// <summary>
        /// Gets/Sets whether this control can drop books on it
        /// </summary>
        [
        System.ComponentModel.Category("eLibrary"),
        System.ComponentModel.Description("can books be dropped on this control")
        ]
        public bool CanDropBooks
        {
            get { return this._CanDropBooks; }
            // Setting this also sets AllowDrop on the list view. CanDragBooks, by contrast, is
            // only checked inside libraryListView_ItemDrag.
            set
            {
                this._CanDropBooks = value;
                this.libraryListView.AllowDrop = this._CanDropBooks;
            }
        }

        /// <summary>
        /// Gets the selected books. Inside every book object there are its tags
        /// </summary>
        [
        System.ComponentModel.Category("eLibrary"),
        System.ComponentModel.Description("Get the selected book's list")
        ]
        public List<DbBook> SelectedBooks
        {
            // Builds a new list on each read by walking CurrentBookList in stored order and
            // keeping each book whose ISBN is the name of a selected item. The result follows list
            // order, not click order, and every stored book sharing a selected ISBN is included.
            // Books must have been set first.
            get
            {
                List<DbBook> selected = new List<DbBook>();
                foreach (DbBook item in CurrentBookList)
                {
                    if (libraryListView.SelectedItems.ContainsKey(item.ISBN))
                    {
                        selected.Add(item);
                    }
                }
                return selected;
            }
        }

        ///<summary>
        /// Gets/Sets the view of the books list
        ///</summary>
        public View View
        {
            get
            { return libraryListView.View; }
            set
            {
                libraryListView.View = value;
            }
        }

        #endregion

        /// <summary>
        /// Empties the thumbnail cache so the next DisplayBooks reads every cover from disk again.
        /// Items still on screen point at image keys that are now missing until that rebuild.
        /// </summary>
        public void FlushBooksImages()
        {
            oLargeImageList.Images.Clear();//don't dispose images!
        }


        /// <summary>
        /// Clears all items, makes sure each book's ISBN has a cached thumbnail, then adds one item
        /// per book. Covers are fitted into the 84x125 image size by the ImageHandling helpers: one
        /// finds the rectangle the picture can fill without distortion, the other redraws it at
        /// that size. Once the loop ends, a collection is forced and DisplayedBooksChanged is
        /// raised.
        /// </summary>
        protected void DisplayBooks()
        {
            libraryListView.Items.Clear();
            foreach (DbBook book in CurrentBookList)
            {
                if (!oLargeImageList.Images.ContainsKey(book.ISBN))
                {
                    Image img;
                    try
                    {
                        // An empty ImagePath uses the bundled blank picture instead of reading a
                        // file.
                        img = (book.ImagePath != string.Empty) ? Image.FromFile(book.ImagePath) : MyResources.blank;
                        //calc how much space is given for image in img
                        Rectangle ImageTileRect = new Rectangle(new Point(0, 0), oLargeImageList.ImageSize);
                        //calculate how much space of img can be displayed without distortion 
                        Rectangle imgRect = Display_Modules.ImageHandling.GetScaledRectangle(img, ImageTileRect);
                        //Recreate the orgnal image but in specifc size that is to big enough to contain each of the images
                        Image TileImage = Display_Modules.ImageHandling.GetResizedImage(img, imgRect);

                        // Keyed by ISBN, so later books with the same ISBN reuse this thumbnail
                        // because of the ContainsKey check above.
                        oLargeImageList.Images.Add(book.ISBN, TileImage);
                        // Only the resized copy is kept. Disposing the full-size image releases
                        // it, and Image.FromFile holds its file open until the image is disposed.
                        img.Dispose();
                        img = null;
                    }
                    catch (Exception ex) when (ex is System.IO.FileNotFoundException || ex is OutOfMemoryException)
                    {
                        // OutOfMemoryException is how Image.FromFile reports a file that is no picture.
                        Trace.WriteLine(ex.GetType().Name + ": " + book.ImagePath + " wasn't read");
                        // Missing or unreadable cover files fall back to the blank picture, scaled
                        // the same way. Any other exception leaves the method.
                        img = MyResources.blank;
                        //calc how much space is given for image in img
                        Rectangle ImageTileRect = new Rectangle(new Point(0, 0), oLargeImageList.ImageSize);
                        //calculate how much space of img can be displayed without distortion 
                        Rectangle imgRect = Display_Modules.ImageHandling.GetScaledRectangle(img, ImageTileRect);
                        //Recreate the orgnal image but in specifc size that is to big enough to contain each of the images
                        Image TileImage = Display_Modules.ImageHandling.GetResizedImage(img, imgRect);

                        oLargeImageList.Images.Add(book.ISBN, TileImage);
                    }
                }

                // Subitem order matches the columns added in the constructor: title, authors,
                // publication, publish date. The second argument is the image key.
                ListViewItem item = new ListViewItem(new string[] { book.Title, book.Authors, book.Publication, book.PublishDate.ToShortDateString() }, book.ISBN);
                // Name is what Items.Find and SelectedItems.ContainsKey search by. Tag is what
                // libraryListView_ItemDrag reads back.
                item.Name = book.ISBN;
                item.Tag = book.ISBN;

                libraryListView.Items.Add(item);

            }
            GC.Collect();
            if (DisplayedBooksChanged != null)
            {
                DisplayedBooksChanged();
            }
        }

        #region Handlers

        #region Column sorting

        /// <summary>
        /// Flips the order when the same column is clicked again; otherwise it moves sorting to the
        /// new column in ascending order. The old header's two-character prefix is removed and a
        /// new one added. Example: with "&gt; Title" active, clicking Title gives Descending and
        /// "&lt; Title". Clicking Author next restores "Title" and gives "&gt; Author", ascending.
        /// </summary>
        public void libraryListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Guards against indexing headers before any columns exist.
            if (this.libraryListView.Columns.Count == 0) return;
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
                //remove the sorting tag
                libraryListView.Columns[lvwColumnSorter.SortColumn].Text = libraryListView.Columns[lvwColumnSorter.SortColumn].Text.Substring(2);
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                //removing the sorting tage from the pervious coloumn
                libraryListView.Columns[lvwColumnSorter.SortColumn].Text = libraryListView.Columns[lvwColumnSorter.SortColumn].Text.Substring(2);//removing the ^ from exiting sorter
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
            }
            if (lvwColumnSorter.Order == SortOrder.Ascending)
                // Perform the sort with these new sort options.
                libraryListView.Columns[lvwColumnSorter.SortColumn].Text = "> " + libraryListView.Columns[lvwColumnSorter.SortColumn].Text;
            else
                libraryListView.Columns[lvwColumnSorter.SortColumn].Text = "< " + libraryListView.Columns[lvwColumnSorter.SortColumn].Text;
            libraryListView.Sort();
        }
        #endregion

        /// <summary>
        /// The menu handlers are called directly with null arguments, so they act on the current
        /// selection just as a menu click would.
        /// </summary>
        private void libraryListView_DoubleClick(object sender, EventArgs e)
        {
            if (ContextMenuToUse == ContextMenuMode.ShopMenu) toolStripMenuItemOpenAmazon_Click(null, null);
            else if (ContextMenuToUse == ContextMenuMode.LibaryMenu)
                if ((Control.ModifierKeys & Keys.Shift) != 0)
                    openToolStripMenuItem_Click(null, null);
                else
                    viewToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// Drags only with the left button, when dragging is enabled and something is selected. The
        /// drag data is a List of DbBook objects holding only the ISBN, taken from each item's Tag,
        /// so a drop target must look up the rest itself.
        /// </summary>
        private void libraryListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (!CanDragBooks) return;
            if (e.Button != MouseButtons.Left) return;
            if (libraryListView.SelectedItems.Count == 0) return;

            // Set the drag data...
            List<DbBook> draggedBooks = new List<DbBook>();
            foreach (ListViewItem item in libraryListView.SelectedItems)
            {
                DbBook book = new DbBook();
                book.ISBN = item.Tag.ToString();
                draggedBooks.Add(book);
            }

            libraryListView.DoDragDrop(draggedBooks, DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// Handles the right click by displaying the right menu depending in weather 
        /// the user clicked a book or another spot in the control.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">MouseArgs that routed this along</param>
        private void libraryListView_MouseDown(object sender, MouseEventArgs e)
        {
            // The menus are not attached to the list view as its ContextMenuStrip. Instead they
            // are shown by hand at the click point, after a hit test picks the blank-spot menu or
            // the mode's item menu.
            ContextMenuStrip menuToShow = null;
            //right button was pressed
            if (e.Button == MouseButtons.Right)
            {
                //Is the mouse over a ListViewItem?
                ListViewHitTestInfo info = this.libraryListView.HitTest(e.X, e.Y);
                if (info.Item == null)
                {
                    //Change the last context menu to the blank one and show it
                    menuToShow = menuBooksListBlankSpot;
                }
                else
                {
                    // In None mode a right click on an item returns without showing any menu.
                    if (ContextMenuToUse == ContextMenuMode.LibaryMenu)
                        menuToShow = this.menuBookList;
                    else if (ContextMenuToUse == ContextMenuMode.ShopMenu)
                        menuToShow = this.menuStripShop;
                    else return;
                }

                //Show it
                if (menuToShow != null)
                    menuToShow.Show(this.libraryListView, e.X, e.Y);
            }
        }

        private void libraryListView_DragDrop(object sender, DragEventArgs e)
        {
        }

        #endregion

        #region Views

        #region Views
        //------------------VIEWS--------------------
        private void viewToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Each menu handler raises its event only when someone subscribes, passing a fresh
            // SelectedBooks list. Nothing here changes the books itself.
            if (BooksViewInfo != null) { BooksViewInfo(SelectedBooks); }
        }
        #endregion
        #region Open
        private void openToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (BooksOpenDefaultFile != null) { BooksOpenDefaultFile(SelectedBooks); }
        }
        #endregion
        #region Edit
        //-----------------------------------------
        //----------------EDIT ITEMS---------------
        //-----------------------------------------
        private void editToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (BooksEditInfo != null) { BooksEditInfo(SelectedBooks); }
        }
        #endregion
        #region Delete
        private void deleteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (BooksDelete != null) { BooksDelete(SelectedBooks); }
        }
        #endregion
        #region Tags
        private void toolStripMenuItemRemoveTag_Click(object sender, System.EventArgs e)
        {
            if (BooksRemoveTag != null)
            {
                // Sends the selection together with the tag now shown, which menuBookList_Opening
                // kept from being empty by disabling this entry.
                BooksRemoveTag(SelectedBooks, CurrentTag);
            }
        }

        #endregion
        #region GetBooks

        private void findSimilarBooksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (FindSimilarBooks != null)
                FindSimilarBooks(SelectedBooks);
        }

        private void getTagsFromAmazonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GetTagsFromAmazon != null)
                GetTagsFromAmazon(SelectedBooks);
        }

        #endregion
        #region Views
        private void toolStripMenuItemLargeCovers_Click(object sender, EventArgs e)
        {
            // Tile view shows the LargeImageList covers at the tile size set in the constructor.
            libraryListView.View = View.Tile;
        }

        private void toolStripMenuItemDetails_Click(object sender, EventArgs e)
        {
            libraryListView.View = View.Details;
        }
        #endregion

        #region ContextMenuOpening

        //Called before the context menu is shown, disable menu items if needed
        public void menuBookList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The localized Remove Tag text is used as a format string with the tag as argument 0.
            if (_CurrentTag == string.Empty)
            {
                toolStripMenuItemRemoveTag.Enabled = false;
                toolStripMenuItemRemoveTag.Text = eLibrary.Strings.Language.m_ResourceManager.GetString("BookListControl_toolStripMenuItemRemoveTag_Blank");
            }
            else
            {
                toolStripMenuItemRemoveTag.Enabled = true;
                toolStripMenuItemRemoveTag.Text = string.Format(eLibrary.Strings.Language.m_ResourceManager.GetString("BookListControl_toolStripMenuItemRemoveTag"), _CurrentTag);
            }

            //check to see weather to check Large Detailed Views
            if (libraryListView.View == View.Tile)
            {
                toolStripMenuItemLargeCovers.Checked = true;
                toolStripMenuItemDetails.Checked = false;
            }
            else if (libraryListView.View == View.Details)
            {
                toolStripMenuItemLargeCovers.Checked = false;
                toolStripMenuItemDetails.Checked = true;
            }

            // When the strip raises this event itself, sender is the strip, so this branch runs.
            // The selection-based branch is reached only through a direct call with a null sender.
            if (sender != null)//enable all invoked from blank area (not on a book)
            {
                // Indexes 0 to 8 run from Open to Get tags, separators included. The last
                // separator and the two view items are never disabled here.
                for (int index = 0; index < 9; index++)
                {
                    menuBookList.Items[index].Enabled = true;
                }
            }
            else//not blank area (book)
            {
                if (libraryListView.SelectedItems.Count > 0)
                {
                    for (int index = 0; index < 9; index++)
                    {
                        menuBookList.Items[index].Enabled = true;
                    }
                }
                else
                {
                    for (int index = 0; index < 9; index++)
                    {
                        menuBookList.Items[index].Enabled = false;
                    }
                }//end if selected > 0
            }
            // The loops above take in Remove Tag (index 5); with no tag shown it stays disabled.
            if (_CurrentTag == string.Empty) toolStripMenuItemRemoveTag.Enabled = false;
        }


        #endregion
        #endregion
        #region Updating Interface Implementation
        //-------------------------------------------------------------------
        //-------------------------------------------------------------------
        //-----------------Updating Interface Implementation-----------------
        //-------------------------------------------------------------------
        //-------------------------------------------------------------------

        /// <summary>
        /// Updates a book displayed in our books control for a user to see
        /// </summary>
        /// <param name="Books">List of books that have been updated, for the user to see
        /// </param>
        public void BooksWhereUpdated(List<DbBook> Books)
        {
            // Replaces each stored book that shares an ISBN with an updated one. The new object is
            // appended at the end, so stored order changes: updating B in [A, B, C] gives [A, C,
            // B']. The cached cover of every updated ISBN is dropped, even if none was shown, and
            // the whole list is redrawn.
            if (CurrentBookList == null) return;
            foreach (DbBook NewBook in Books)
            {
                foreach (DbBook oldBook in this.Books)
                {
                    //theoritcally there should only be one book with that isbn
                    if (oldBook.ISBN == NewBook.ISBN)
                    {
                        //Override old book with new book
                        CurrentBookList.Remove(oldBook);//can't edit a book in the list
                        // Changing the list being enumerated would make the next step of the inner
                        // foreach throw. The break below leaves before that step.
                        CurrentBookList.Add(NewBook);
                        break;//in case of a mistake with multiple bookms, minimizing damage this way
                    }
                }
                // Removing the cached thumbnail makes DisplayBooks read the cover again from the
                // updated ImagePath.
                this.oLargeImageList.Images.RemoveByKey(NewBook.ISBN);
            }

            DisplayBooks();
        }
        /// <summary>
        /// Adds books to this control
        /// </summary>
        /// <param name="Books">List of books to add to the control for the user to see
        /// </param>
        public void BooksWhereAdded(List<DbBook> Books)
        {
        }

        /// <summary>
        /// Removes deleted books from this control
        /// </summary>
        /// <param name="Books">List of books that have been deleted</param>
        public void BooksWhereDeleted(List<DbBook> Books)
        {
            // Removes only the first item found for each ISBN, plus its thumbnail and its first
            // stored book, with no rebuild and no DisplayedBooksChanged event. Items exist only
            // after Books was set to a list, so that list is present whenever the inner loop runs.
            foreach (DbBook book in Books)
            {
                ListViewItem[] toDelete = this.libraryListView.Items.Find(book.ISBN, false);
                if (toDelete.Length > 0)
                {
                    this.libraryListView.Items.Remove(toDelete[0]);
                    this.oLargeImageList.Images.RemoveByKey(book.ISBN);
                    foreach (DbBook StoredBook in this.Books)
                    {
                        if (StoredBook.ISBN == book.ISBN)
                        {
                            this.Books.Remove(StoredBook);//thats's why CurrentBookList shouldn't point at the list, but to a copy of it.
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        #region IUpdateNotifier Members


        public void GoogleTagsAdded(List<DbTag> Tags)
        {
        }

        public void BookTagsUpdated(DbBook Book)
        {
        }

        #endregion

        #region Shop Handling

        /// <summary>
        /// The blank-spot menu's view items reuse the main menu's view handlers.
        /// </summary>
        private void toolStripMenuItemLargeCovers2_Click(object sender, EventArgs e)
        {
            toolStripMenuItemLargeCovers_Click(sender, e);
        }

        private void toolStripMenuItemDetails2_Click(object sender, EventArgs e)
        {
            toolStripMenuItemDetails_Click(sender, e);
        }

        /// <summary>
        /// Mirrors the current view into the blank-spot menu's check marks. Other views leave both
        /// marks unchanged.
        /// </summary>
        private void menuBooksListBlankSpot_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //check to see weather to check Large Detailed Views
            if (libraryListView.View == View.Tile)
            {
                toolStripMenuItemLargeCovers2.Checked = true;
                toolStripMenuItemDetails2.Checked = false;
            }
            else if (libraryListView.View == View.Details)
            {
                toolStripMenuItemLargeCovers2.Checked = false;
                toolStripMenuItemDetails2.Checked = true;
            }
        }

        /// <summary>
        /// The shop menu's view items also forward to the main menu's view handlers.
        /// </summary>
        private void toolStripMenuItemLargeCovers_2_Click(object sender, EventArgs e)
        {
            toolStripMenuItemLargeCovers_Click(sender, e);
        }

        private void toolStripMenuItemDetails_2_Click(object sender, EventArgs e)
        {
            toolStripMenuItemDetails_Click(sender, e);
        }

        private void toolStripMenuItemOpenAmazon_Click(object sender, EventArgs e)
        {
            // Starts the first selected book's DownloadUrl through the shell. With several books
            // selected, only the first in stored order is opened, not necessarily the one clicked.
            System.Diagnostics.Process.Start(SelectedBooks[0].DownloadUrl);
        }

        #endregion

        private void libraryListView_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }//end class
}
