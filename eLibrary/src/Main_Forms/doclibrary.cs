/*
 * Runs a docked library window with a side navigation panel (a tag tree, an authors list and a
 * publishers list) and a book list under a header path. Choosing a tag, author or publisher
 * queries LibraryDal, replaces the book list's contents and sets the header path. The tag tree is
 * read from TagsTree.xml in the constructor, and when the tree raises TimeToSave it is written
 * back only if its text differs from the file. Splitter distance and tree expansion state come
 * from settings on Shown and go back to settings on FormClosing, while Load and FormClosing pair
 * the tree's register and unregister calls on UpdateNotifierManager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using eLibrary.Data_Modules;
using SettingsDal = eLibrary.Data_Modules.SettingsDal;
using eLibrary.Strings;
using eLibrary.Tags_Modules;
using DataObjects;
using System.Diagnostics;
using System.IO;
using Ascend.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace eLibrary.Main_Forms
{
    public class docLibrary : DockContent
    {
        private SplitContainer splitHorizontal;
        internal BookListControl libraryListView;
        internal TagsTreeControl treeViewTags;
        /// <summary>
        /// One data-access instance shared by every handler in the form for book queries and tag
        /// edits.
        /// </summary>
        private LibraryDal myBooksDb = new LibraryDal();
        private ListBox listBoxAuthors;
        private ListBox listBoxPublishers;
        private SidePanelNavigation sidePanelNavigation1;
        private Display_Modules.NavigationPanePage navigationPanePageTags;
        private Display_Modules.NavigationPanePage navigationPanePageAuthors;
        private Display_Modules.NavigationPanePage navigationPanePagePublisher;
        private LibraryHeader libraryHeader;

        #region GENERAL CODE HANDL

        public docLibrary()
        {
            // Must run first: every control field used below is created inside
            // InitializeComponent.
            InitializeComponent();

            SetControlsText();

            //subscribe to tag tree
            treeViewTags.TagSelected += treeViewTags_TagSelected;
            treeViewTags.BooksDroppedOnTag += treeViewTags_BooksDroppedOnTag;
            treeViewTags.TimeToSave += treeViewTags_TimeToSave;

            //set properties to tree view
            treeViewTags.IncludeRootTags = true;
            // These assignments override the designer values, which leave drag-drop, book dropping
            // and root tags off.
            treeViewTags.CanDragDropTags = true;
            treeViewTags.CanDropBooks = true;
            treeViewTags.ShowCheckBoxes = false;

            // The relative path resolves against the process working directory; a missing file is
            // first written with the default tags.
            TagsDal.CreateFirstTimeXmlTags();
            // The whole file is handed to the tree as one string; the tree's TagsTree text is also
            // what TimeToSave compares against this file later.
            TextReader tmpReader=new StreamReader("TagsTree.xml");
            string tmpString=tmpReader.ReadToEnd();
            tmpReader.Close();
            treeViewTags.TagsTree =tmpString;

            // Set after the TagSelected subscription, so if selecting a node raises that event the
            // handler fills the book list.
            treeViewTags.SelectedNode = "All";

            //subscribe to list view
            libraryListView.CanDragBooks = true;
            libraryListView.CanDropBooks = false;
            libraryListView.BooksViewInfo += libraryListView_BooksViewInfo;
            libraryListView.BooksRemoveTag += libraryListView_BooksRemoveTag;
            libraryListView.BooksOpenDefaultFile += libraryListView_BooksOpenDefaultFile;
        }

        #endregion

        private void libraryListView_BooksOpenDefaultFile(List<DbBook> Books)
        {
            foreach (var myDbBook in Books)
            {
                // Each book is fetched again by ISBN to get its stored Paths, and the default
                // path's file is started with the shell.
                DbBook tmpBook = myBooksDb.GetBookByISBN(myDbBook.ISBN);
                try
                {
                    // Any exception is swallowed, so a book with no openable file does not stop
                    // the remaining books from opening.
                    Process.Start(tmpBook.Paths.DefaultPathItem.File);
                }
                catch
            {
                    // ignored
                }
            }
        }

        private void libraryListView_BooksRemoveTag(List<DbBook> books, string tag)
        {
            foreach (var item in books)
            {
                myBooksDb.RemoveTagFromBook(tag, item.ISBN);
            }                
            // Reassigns the current selection to itself once all tags are removed, so selection
            // handling runs against the updated tag data.
            treeViewTags.SelectedNode = treeViewTags.SelectedNode;
        }

        //save the TagsTree to xml if changed after any renaming or moving of tags
        void treeViewTags_TimeToSave()
        {
            // Reads the saved text and compares it with the tree's current text; when they are
            // equal nothing is written.
            Debug.Print("treeViewTags_TimeToSave");

            //read current saved version
            TextReader tmpReader=new StreamReader("TagsTree.xml");
            string tmpAllReadOld=tmpReader.ReadToEnd();
            tmpReader.Close();

            //get treeview
            string tmpStringNew = treeViewTags.TagsTree;

            //check if different
            if (tmpAllReadOld.Equals(treeViewTags.TagsTree)) return;
            
            Debug.Print("treeViewTags_TimeToSave: changes made, saving new tree");

            //different then save to xml file
            StreamWriter tmpWriter=new StreamWriter("TagsTree.xml");
            tmpWriter.Write(tmpStringNew);
            tmpWriter.Close();
        }

        private void treeViewTags_BooksDroppedOnTag(List<DbBook> books, string tag)
        {
            foreach (var item in books)
            {
                // Each book gets the tag and its own update report, so listeners receive one
                // notification per dropped book.
                myBooksDb.AddTagForBook(tag, item.ISBN);                
                UpdateNotifierManager.ReportBookTagsUpdated(item);
            }
        }

        private void libraryListView_BooksViewInfo(List<DbBook> Books)
        {
        }

        /// <summary>
        /// Example: tag "Fiction" with child tag "SciFi" lists books for both, stores "Fiction" as
        /// the list's CurrentTag and sets the header to "Tag" followed by the tree's parent tags
        /// list.
        /// </summary>
        void treeViewTags_TagSelected(string Tag, List<string> ChildTags)
        {
            List<DbBook> tmpBooks = null;

            //Get books by tag (including sub tags)
            tmpBooks = myBooksDb.FilterBooksByTag(Tag, ChildTags);        
            

            //display books
            libraryListView.Books = tmpBooks;

            //check for path in list view
            if (Tag != "All" && Tag !="---")
            {                        
                libraryListView.CurrentTag = Tag;
                var tmpPath = treeViewTags.GetParentTagsList;
                // Puts "Tag" first in the header path, as the author and publisher handlers put
                // "Author" and "Publisher" first.
                tmpPath.Insert(0, "Tag");
                libraryHeader.Path = tmpPath.ToArray();
            }
            else
            {
                libraryListView.CurrentTag = string.Empty;

                //update list view header
                if(Tag=="All")
                    libraryHeader.Path= new[] { "Tag", Language.Tag_AllItems }; else
                        libraryHeader.Path = new[] { "Tag", Language.Tag_Untagged };
            }
        }

        public void ResetDisplayedBooks()
        {
            // Selecting the "All" node is the only way this method resets the view; it goes
            // through the tree's selection logic.
            treeViewTags.SelectedNode = "All";
        }

        private void docLibrary_Load(object sender, EventArgs e)
        {
            // Paired with UnRegisterMeOnTags in FormClosing.
            UpdateNotifierManager.RegisterMeOnTags(treeViewTags);
        }

        private void buttonLastSearch_Click(object sender, EventArgs e)
        {
        }

        //on form closing
        private void docLibrary_FormClosing(object sender, FormClosingEventArgs e)
        {
            //save tags settings
            SettingsDal.Settings.TagsTree.TagsTreeState = treeViewTags.GetExpandSettings();

            //save form settings
            SettingsDal.Settings.MainForm.HorizontalSplitterDistance = splitHorizontal.SplitterDistance;            

            UpdateNotifierManager.UnRegisterMeOnTags(treeViewTags);
        }

        private void docLibrary_Shown(object sender, EventArgs e)
        {
            //load settings
            splitHorizontal.SplitterDistance = SettingsDal.Settings.MainForm.HorizontalSplitterDistance;
            
            treeViewTags.ExpandFromSettings(SettingsDal.Settings.TagsTree.TagsTreeState);

            //set up publishers
            List<string> tmpListGeneric=myBooksDb.GetPublishersList();
            // Items are appended without clearing, so the lists hold whatever LibraryDal returns
            // at the time the form is shown.
            foreach (var item in tmpListGeneric)
            {
                listBoxPublishers.Items.Add(item);
            }

            tmpListGeneric = myBooksDb.GetAuthorsList();
            foreach (var item in tmpListGeneric)
            {
                listBoxAuthors.Items.Add(item);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void listBoxAuthors_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        private void listBoxPublishers_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        private void listBoxAuthors_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared, leaving SelectedItem
            // null; the guard skips that case.
            if(listBoxAuthors.SelectedItem==null) return;

            string tmpAuthor = listBoxAuthors.SelectedItem.ToString();
            List<DbBook> tmpBooks=myBooksDb.getBooksByAuthors(tmpAuthor);
            libraryListView.Books = tmpBooks;

            // Header becomes two segments, for example "Author" and the selected name.
            libraryHeader.Path = new[] { "Author", tmpAuthor };
        }        

        private void listBoxPublishers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same null guard and flow as the author list, querying by publisher instead.
            if(listBoxPublishers.SelectedItem==null) return;

            string tmpPublisher = listBoxPublishers.SelectedItem.ToString();
            List<DbBook> tmpBooks=myBooksDb.getBooksByPublisher(tmpPublisher);
            libraryListView.Books = tmpBooks;

            libraryHeader.Path = new[] { "Publisher", tmpPublisher };
        }

        private void docLibrary_Activated(object sender, EventArgs e)
        {
            // Gives keyboard focus to the book list whenever this window is activated.
            libraryListView.Focus();
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which holds the components created with it, such as
            // the side navigation panel and header.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(docLibrary));
            this.splitHorizontal = new System.Windows.Forms.SplitContainer();
            this.sidePanelNavigation1 = new SidePanelNavigation(this.components);
            this.navigationPanePageTags = new eLibrary.Display_Modules.NavigationPanePage();
            this.treeViewTags = new eLibrary.Tags_Modules.TagsTreeControl();
            this.navigationPanePageAuthors = new eLibrary.Display_Modules.NavigationPanePage();
            this.listBoxAuthors = new System.Windows.Forms.ListBox();
            this.navigationPanePagePublisher = new eLibrary.Display_Modules.NavigationPanePage();
            this.listBoxPublishers = new System.Windows.Forms.ListBox();
            this.libraryHeader = new eLibrary.LibraryHeader(this.components);
            this.libraryListView = new eLibrary.Main_Forms.BookListControl();
            this.splitHorizontal.Panel1.SuspendLayout();
            this.splitHorizontal.Panel2.SuspendLayout();
            this.splitHorizontal.SuspendLayout();
            this.sidePanelNavigation1.SuspendLayout();
            this.navigationPanePageTags.SuspendLayout();
            this.navigationPanePageAuthors.SuspendLayout();
            this.navigationPanePagePublisher.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitHorizontal
            // 
            this.splitHorizontal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitHorizontal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitHorizontal.Location = new System.Drawing.Point(0, 0);
            this.splitHorizontal.Name = "splitHorizontal";
            // 
            // splitHorizontal.Panel1
            // 
            this.splitHorizontal.Panel1.Controls.Add(this.sidePanelNavigation1);
            // 
            // splitHorizontal.Panel2
            // 
            this.splitHorizontal.Panel2.Controls.Add(this.libraryHeader);
            this.splitHorizontal.Panel2.Controls.Add(this.libraryListView);
            this.splitHorizontal.Size = new System.Drawing.Size(833, 633);
            this.splitHorizontal.SplitterDistance = 219;
            this.splitHorizontal.TabIndex = 2;
            // 
            // sidePanelNavigation1
            // 
            this.sidePanelNavigation1.ButtonBorderColor = System.Drawing.SystemColors.MenuHighlight;
            this.sidePanelNavigation1.ButtonFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.sidePanelNavigation1.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.sidePanelNavigation1.CaptionBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.sidePanelNavigation1.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.sidePanelNavigation1.CaptionForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.sidePanelNavigation1.Controls.Add(this.navigationPanePageTags);
            this.sidePanelNavigation1.Controls.Add(this.navigationPanePageAuthors);
            this.sidePanelNavigation1.Controls.Add(this.navigationPanePagePublisher);
            this.sidePanelNavigation1.Cursor = System.Windows.Forms.Cursors.Default;
            this.sidePanelNavigation1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sidePanelNavigation1.FooterHighlightGradientHighColor = System.Drawing.Color.White;
            this.sidePanelNavigation1.FooterHighlightGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(78)))));
            this.sidePanelNavigation1.Location = new System.Drawing.Point(0, 0);
            this.sidePanelNavigation1.Name = "sidePanelNavigation1";
            this.sidePanelNavigation1.NavigationPages.AddRange(new Ascend.Windows.Forms.NavigationPanePage[] {
            this.navigationPanePageTags,
            this.navigationPanePageAuthors,
            this.navigationPanePagePublisher});
            this.sidePanelNavigation1.Size = new System.Drawing.Size(215, 629);
            this.sidePanelNavigation1.TabIndex = 4;
            this.sidePanelNavigation1.VisibleButtonCount = 3;
            // 
            // navigationPanePageTags
            // 
            this.navigationPanePageTags.ActiveGradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            this.navigationPanePageTags.ActiveGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            this.navigationPanePageTags.AutoScroll = true;
            this.navigationPanePageTags.ButtonFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.navigationPanePageTags.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.navigationPanePageTags.Controls.Add(this.treeViewTags);
            this.navigationPanePageTags.GradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
            this.navigationPanePageTags.GradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(165)))), ((int)(((byte)(224)))));
            this.navigationPanePageTags.HighlightGradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(220)))));
            this.navigationPanePageTags.HighlightGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(192)))), ((int)(((byte)(91)))));
            this.navigationPanePageTags.Image = null;
            this.navigationPanePageTags.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.navigationPanePageTags.ImageFooter = null;
            this.navigationPanePageTags.ImageIndex = -1;
            this.navigationPanePageTags.ImageIndexFooter = -1;
            this.navigationPanePageTags.ImageList = null;
            this.navigationPanePageTags.ImageListFooter = null;
            this.navigationPanePageTags.Key = "Tags";
            this.navigationPanePageTags.Location = new System.Drawing.Point(1, 24);
            this.navigationPanePageTags.Name = "navigationPanePageTags";
            this.navigationPanePageTags.Size = new System.Drawing.Size(213, 474);
            this.navigationPanePageTags.TabIndex = 0;
            this.navigationPanePageTags.Text = "navigationPanePage1";
            this.navigationPanePageTags.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.navigationPanePageTags.ToolTipText = null;
            // 
            // treeViewTags
            // 
            this.treeViewTags.CanDragDropTags = false;
            this.treeViewTags.CanDropBooks = false;
            this.treeViewTags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewTags.IncludeRootTags = false;
            this.treeViewTags.Location = new System.Drawing.Point(0, 0);
            this.treeViewTags.MarkedTags = null;
            this.treeViewTags.Name = "treeViewTags";
            this.treeViewTags.ShowCheckBoxes = false;
            this.treeViewTags.Size = new System.Drawing.Size(213, 474);
            this.treeViewTags.TabIndex = 1;
            // 
            // navigationPanePageAuthors
            // 
            this.navigationPanePageAuthors.ActiveGradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            this.navigationPanePageAuthors.ActiveGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            this.navigationPanePageAuthors.AutoScroll = true;
            this.navigationPanePageAuthors.ButtonFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.navigationPanePageAuthors.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.navigationPanePageAuthors.Controls.Add(this.listBoxAuthors);
            this.navigationPanePageAuthors.GradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
            this.navigationPanePageAuthors.GradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(165)))), ((int)(((byte)(224)))));
            this.navigationPanePageAuthors.HighlightGradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(220)))));
            this.navigationPanePageAuthors.HighlightGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(192)))), ((int)(((byte)(91)))));
            this.navigationPanePageAuthors.Image = null;
            this.navigationPanePageAuthors.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.navigationPanePageAuthors.ImageFooter = null;
            this.navigationPanePageAuthors.ImageIndex = -1;
            this.navigationPanePageAuthors.ImageIndexFooter = -1;
            this.navigationPanePageAuthors.ImageList = null;
            this.navigationPanePageAuthors.ImageListFooter = null;
            this.navigationPanePageAuthors.Key = "Authors";
            this.navigationPanePageAuthors.Location = new System.Drawing.Point(1, 24);
            this.navigationPanePageAuthors.Name = "navigationPanePageAuthors";
            this.navigationPanePageAuthors.Size = new System.Drawing.Size(213, 474);
            this.navigationPanePageAuthors.TabIndex = 1;
            this.navigationPanePageAuthors.Text = "navigationPanePage2";
            this.navigationPanePageAuthors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.navigationPanePageAuthors.ToolTipText = null;
            // 
            // listBoxAuthors
            // 
            this.listBoxAuthors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxAuthors.FormattingEnabled = true;
            this.listBoxAuthors.Location = new System.Drawing.Point(0, 0);
            this.listBoxAuthors.Name = "listBoxAuthors";
            this.listBoxAuthors.Size = new System.Drawing.Size(213, 472);
            this.listBoxAuthors.TabIndex = 3;
            this.listBoxAuthors.SelectedIndexChanged += new System.EventHandler(this.listBoxAuthors_SelectedIndexChanged);
            this.listBoxAuthors.SelectedValueChanged += new System.EventHandler(this.listBoxAuthors_SelectedValueChanged);
            // 
            // navigationPanePagePublisher
            // 
            this.navigationPanePagePublisher.ActiveGradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(230)))), ((int)(((byte)(148)))));
            this.navigationPanePagePublisher.ActiveGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(21)))));
            this.navigationPanePagePublisher.AutoScroll = true;
            this.navigationPanePagePublisher.ButtonFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.navigationPanePagePublisher.ButtonForeColor = System.Drawing.SystemColors.ControlText;
            this.navigationPanePagePublisher.Controls.Add(this.listBoxPublishers);
            this.navigationPanePagePublisher.GradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
            this.navigationPanePagePublisher.GradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(165)))), ((int)(((byte)(224)))));
            this.navigationPanePagePublisher.HighlightGradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(220)))));
            this.navigationPanePagePublisher.HighlightGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(192)))), ((int)(((byte)(91)))));
            this.navigationPanePagePublisher.Image = null;
            this.navigationPanePagePublisher.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.navigationPanePagePublisher.ImageFooter = null;
            this.navigationPanePagePublisher.ImageIndex = -1;
            this.navigationPanePagePublisher.ImageIndexFooter = -1;
            this.navigationPanePagePublisher.ImageList = null;
            this.navigationPanePagePublisher.ImageListFooter = null;
            this.navigationPanePagePublisher.Key = "Publisher";
            this.navigationPanePagePublisher.Location = new System.Drawing.Point(1, 24);
            this.navigationPanePagePublisher.Name = "navigationPanePagePublisher";
            this.navigationPanePagePublisher.Size = new System.Drawing.Size(213, 474);
            this.navigationPanePagePublisher.TabIndex = 2;
            this.navigationPanePagePublisher.Text = "navigationPanePage3";
            this.navigationPanePagePublisher.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.navigationPanePagePublisher.ToolTipText = null;
            // 
            // listBoxPublishers
            // 
            this.listBoxPublishers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxPublishers.FormattingEnabled = true;
            this.listBoxPublishers.Location = new System.Drawing.Point(0, 0);
            this.listBoxPublishers.Name = "listBoxPublishers";
            this.listBoxPublishers.Size = new System.Drawing.Size(213, 472);
            this.listBoxPublishers.TabIndex = 2;
            this.listBoxPublishers.SelectedIndexChanged += new System.EventHandler(this.listBoxPublishers_SelectedIndexChanged);
            this.listBoxPublishers.SelectedValueChanged += new System.EventHandler(this.listBoxPublishers_SelectedValueChanged);
            // 
            // libraryHeader
            // 
            this.libraryHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.libraryHeader.Location = new System.Drawing.Point(0, 0);
            this.libraryHeader.Name = "libraryHeader";
            this.libraryHeader.Size = new System.Drawing.Size(606, 23);
            this.libraryHeader.TabIndex = 1;
            this.libraryHeader.Text = "libraryHeader1";
            // 
            // libraryListView
            // 
            this.libraryListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.libraryListView.Books = null;
            this.libraryListView.CanDragBooks = false;
            this.libraryListView.CanDropBooks = false;
            this.libraryListView.ContextMenuToUse = eLibrary.Main_Forms.BookListControl.ContextMenuMode.LibaryMenu;
            this.libraryListView.Location = new System.Drawing.Point(0, 24);
            this.libraryListView.Name = "libraryListView";
            this.libraryListView.Size = new System.Drawing.Size(606, 605);
            this.libraryListView.TabIndex = 0;
            this.libraryListView.View = System.Windows.Forms.View.Tile;
            // 
            // docLibrary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(833, 633);
            this.Controls.Add(this.splitHorizontal);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "docLibrary";
            this.Load += new System.EventHandler(this.docLibrary_Load);
            this.Shown += new System.EventHandler(this.docLibrary_Shown);
            this.Activated += new System.EventHandler(this.docLibrary_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.docLibrary_FormClosing);
            this.splitHorizontal.Panel1.ResumeLayout(false);
            this.splitHorizontal.Panel2.ResumeLayout(false);
            this.splitHorizontal.ResumeLayout(false);
            this.sidePanelNavigation1.ResumeLayout(false);
            this.navigationPanePageTags.ResumeLayout(false);
            this.navigationPanePageAuthors.ResumeLayout(false);
            this.navigationPanePagePublisher.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Called from the constructor after InitializeComponent, replacing the designer's
        /// placeholder page texts with localized strings.
        /// </summary>
        private void SetControlsText()
        {
            //navigation
            navigationPanePagePublisher.Text = Language.docLibrary_navigationPanePagePublisher;
            navigationPanePageAuthors.Text= Language.docLibrary_navigationPanePageAuthors;
            navigationPanePageTags.Text = Language.docLibrary_navigationPanePageTags;
        }
    }
}
