/*
 * Runs the main window of the ebook library. The constructor loads the folder list and the library
 * into Program.appData, and only then builds the controls; Load applies saved preferences and
 * fills the list. viewType chooses which books updateEbooksView copies into viewData, while the
 * quick search bypasses viewData and lists its own matches. Each list row stores title, type, size
 * and path, and the path in SubItems[3] is the key every action uses to find its Ebook again.
 * Three BackgroundWorkers handle the long tasks: the collection scan, PDF table-of-contents
 * reading and the startup update check. Closing the form saves the library and then the settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Xml;
using eLibrary.Properties;
using System.Reflection;
using System.Net;
using System.Runtime.InteropServices;


namespace eLibrary
{
    public partial class MainForm : Form, ScanHandler, IBookReadingHandler
    {
        /// <summary>
        /// Lets updateEbookBrowser call itself again through Invoke when it runs off the UI thread.
        /// </summary>
        delegate void CallEbookBrowser();
        /// <summary>
        /// Used once in MainForm_Load to bring this window to the front after the splash screen
        /// closes.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// Holds the books picked by viewType; only updateEbooksView clears and refills it, and the
        /// quick search does not touch it.
        /// </summary>
        private List<Ebook> viewData;
        /// <summary>
        /// Holds the enum's zero value until a tree node or a Filter By Type menu item assigns it.
        /// </summary>
        private DISPLAY_TYPE viewType;
        /// <summary>
        /// Created once in the constructor and reused for every scan; it is handed to
        /// collectionScanner as the ScanHandler that receives progress.
        /// </summary>
        public ScanProgressForm progFrm;
        /// <summary>
        /// Shown while tocBgWorker reads a PDF table of contents and hidden in
        /// tocBgWorker_RunWorkerCompleted.
        /// </summary>
        private TocScanningForm tocFrm;
        SortOrder sortingOrder = SortOrder.Ascending;//sorting order
            
        //user settings

        public eLibSettings appPrefs = new eLibSettings();

        /// <summary>
        /// One flag per list column (Title, Type, Size, Path), indexed by the clicked column
        /// number. Each flag chooses the header arrow image and is passed to ListViewItemComparer.
        /// </summary>
        bool[] sortings = new bool[4];//keep track of last sortings

        //program constructor


        public MainForm()
        {
            // Must exist before Load, because updateEbooksView clears it on the first fill.
            viewData = new List<Ebook>();
     
            //display splash screen
            Splasher.Show(typeof(SplashForm));
            

            //Restoring directories

            Splasher.Status = "Restoring folders list...";

            // Reads the folder list from a relative path, so it depends on the working directory.
            // A failure only shows a warning, and startup continues.
            if (!Program.appData.restoreDirectories("folders.dir"))
            {
                MessageBox.Show("Unable to load folders settings.\r\nPlease use the Library Menu to add folders to scan.", "Missing Settings File",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            //update splash status
            Thread.Sleep(1000);

            // The splash screen stays up while both stores load, because the form's controls are
            // not created yet.
            Splasher.Status = "Reading eBooks from library...";

            // A library that fails to load gives a warning but no abort, so the form opens with
            // whatever the library holds.
            if (!Program.appData.restoreLibrary("library.xml"))
            {
                MessageBox.Show("Unable to load library.\r\nPlease use the Library Menu to rescan your collection.", "Missing Settings File",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }

            //pause maintained to simulate library loading

            Thread.Sleep(500);


            // Controls exist only after this call, so no code above it may touch them.
            InitializeComponent();

          
           

            // Both helper forms are built once here and reused; later code only calls Show, Hide
            // or reset on them.
            this.progFrm = new ScanProgressForm();
            this.tocFrm = new TocScanningForm();

        }
        /// <summary>
        /// Called from MainForm_Load and again after the Options dialog closes. It reads size,
        /// layout and maximized state from the saved Settings.
        /// </summary>
        public void applyPreferences()
        {
            this.Size = global::eLibrary.Properties.Settings.Default.FrameSize;
            // Moves the window to the top-left corner on every call; the FramePosition stored by
            // MainForm_LocationChanged is not read here.
            this.Location = new Point(0, 0);

            // Orientation.Vertical puts the list and the detail pane side by side; Horizontal
            // stacks them.
            if (global::eLibrary.Properties.Settings.Default.VerticalLayout)
            {
                splitContainer.Orientation = Orientation.Vertical;
            }
            else
            {
                splitContainer.Orientation = Orientation.Horizontal;
            }

            // It can only maximize; a false value leaves a window that is already maximized as it
            // is.
            if (global::eLibrary.Properties.Settings.Default.FrameMaximized)
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }
        private void MainForm_Load(object sender, EventArgs e)
        {

            


            this.applyPreferences();

            // Expands every group node so all filter and view-type choices are visible at start.
            optionTree.ExpandAll();

            // First fill of the list, using the viewType the form started with.
            updateEbooksView();

            //auto complete list updating

            updateAutocompleteList();

            //hide splash screen
            Splasher.Close();

            //Set Foreground the current form
            
             SetForegroundWindow(this.Handle);

             // Keeps the progress bar pinned to the right edge of the status strip.
             progressBar.Anchor = AnchorStyles.Right;

             // Gives the browser an empty document before the start page is loaded.
             ebookDisplay.DocumentText = "<html></html>";

             // The start page is resolved against the current working directory, not the
             // executable's folder.
             string startPagePath = "file://" + Environment.CurrentDirectory + @"\start\start.htm";

             ebookDisplay.Navigate(startPagePath);


        }

        /// <summary>
        /// Every key of inverted_index becomes a suggestion. It is rebuilt after import, clear and
        /// scan so the suggestions follow the library's contents.
        /// </summary>
        private void updateAutocompleteList()
        {
            AutoCompleteStringCollection source = new AutoCompleteStringCollection();

            foreach(string word in Program.appData.inverted_index.Keys){
                source.Add(word);
            }

            txtQuickSearch.AutoCompleteCustomSource = source;
        }
        /// <summary>
        /// The folder dialog is modal and only edits folders; the list changes only after the user
        /// runs Scan Collection.
        /// </summary>
        private void btnAddFolder_Click(object sender, EventArgs e)
        {
            FolderMgmtForm fmf = new FolderMgmtForm();
            fmf.ShowDialog();
        }

        /// <summary>
        /// Resets and shows the progress form as a modeless owned window, then starts the worker
        /// with that form as its argument.
        /// </summary>
        private void scanCollectionMenu_Click(object sender, EventArgs e)
        {

            this.progFrm.reset();
            this.progFrm.Show(this);

            // collectionScanner_DoWork casts this argument to ScanHandler and passes it to the
            // library scan.
            collectionScanner.RunWorkerAsync(this.progFrm);
        }
        /// <summary>
        /// ScanHandler callback: ignores both arguments and returns true.
        /// </summary>
        public bool ebookAdded(float percent, string filename)
        {
           


            return true;
        }


        /// <summary>
        /// Rebuilds viewData from the full library according to viewType, then redraws the list. A
        /// viewType that matches none of the three cases leaves the list empty.
        /// </summary>
        public void updateEbooksView()
        {

            viewData.Clear();

            switch (viewType)
            {

                case DISPLAY_TYPE.ALL:
                    // ALL copies every library entry in library order.
                    viewData.AddRange(Program.appData.getLibrary());
                    break;

                // Keeps only entries whose getType() is PDF.
                case DISPLAY_TYPE.BY_TYPE_PDF:
                    foreach(Ebook e in Program.appData.getLibrary()){
                        if(e.getType()== EBOOKTYPE.PDF)
                            viewData.Add(e);
                    }
                    break;

                // Keeps only entries whose getType() is CHM.
                case DISPLAY_TYPE.BY_TYPE_CHM:
                    foreach(Ebook e in Program.appData.getLibrary()){
                        if(e.getType()== EBOOKTYPE.CHM)
                            viewData.Add(e);
                    }
                    break;

            }
           
            // Redraws the rows; the status text is updated there as well.
            addEbooksToList(viewData);
        }



        /// <summary>
        /// Counts rows actually in the list, so search results are counted too, for example "Nb of
        /// ebooks in view : 12/40".
        /// </summary>
        public void updateStatus(){


            this.statusPanel1.Text = "Nb of ebooks in view : " + viewEbooks.Items.Count + "/" + Program.appData.getEbooksCount();
        }


        /// <summary>
        /// Replaces all rows with the given books. An empty list just clears the view and updates
        /// the status.
        /// </summary>
        private void addEbooksToList(List<Ebook> l)
        {
           
            viewEbooks.Items.Clear();

            if (l.Count > 0)
            {
                
                // Rows are built into an array first so they can be added in a single AddRange
                // call.
                ListViewItem[]  items= new ListViewItem[l.Count];



                int index=0;
                foreach (Ebook e in l)
                {

                    // Column order is a contract. Many handlers read SubItems[3] as the file path,
                    // and updateEbookBrowser reads indexes 0 to 3.
                    string[] subitems = {e.getTitle(),e.getType().ToString()+"",humanReadable(e.getSize()),e.getFilename()};

                   


                    // Image 0 marks CHM and image 1 marks PDF in both image lists; any other type
                    // gets no image.
                    switch (e.getType())
                    {
                        case EBOOKTYPE.CHM:
                            items[index] = new ListViewItem(subitems,0);
                            break;
                        case EBOOKTYPE.PDF:
                            items[index] = new ListViewItem(subitems, 1);
                            break;
                        default:
                            items[index] = new ListViewItem(subitems);
                            break;
                    }

                    index++;




                }
                viewEbooks.Items.AddRange(items);
            }
            // Refreshes the "in view / total" counter after every redraw.
            updateStatus();
        }

        /// <summary>
        /// Formats a byte count with 1024-based units and the suffixes Go, Mo, Ko and o. "F" gives
        /// two decimals in the current culture's format.
        /// </summary>
        public static string humanReadable(long size)
        {

            // The thresholds are checked from largest to smallest. For example, 5,000,000 fails
            // the 1<<30 test, passes 1<<20 and gives 5000000/1048576 ≈ "4.77 Mo".
            if (size >= (1 << 30))
            {
                double go = size / (double)(1 << 30);

                return go.ToString("F") + " Go";
            }

            if (size >= (1 << 20))
            {
                double mo = size / (double)(1 << 20);

                return mo.ToString("F") + " Mo";
            }

            if (size >= (1 << 10))
            {
                // For example, 1536 bytes gives 1536/1024 = 1.5, shown as "1.50 Ko".
                double ko = size / (double)(1 << 10);
                return ko.ToString("F") + " Ko";
            }
            else
            {
                // Values under 1024, including negative ones, are printed unscaled, for example
                // "512 o".
                return size + " o";
            }
        }

        /// <summary>
        /// Dispatches on the Name values set in the designer, so renaming a node silently disables
        /// its branch. The group nodes nodeByType and nodeViewType match nothing, and selecting
        /// them changes nothing.
        /// </summary>
        private void optionTree_AfterSelect(object sender, TreeViewEventArgs e)
        {

            if (e.Node.Name.Equals("nodeAll"))
            {
                // Type nodes change viewType and rebuild the rows; the search box is not cleared.
                viewType = DISPLAY_TYPE.ALL;
                updateEbooksView();
                return;
            }

            if (e.Node.Name.Equals("nodePDF"))
            {
                viewType = DISPLAY_TYPE.BY_TYPE_PDF;
                updateEbooksView();
                return;
            }

            if (e.Node.Name.Equals("nodeCHM"))
            {
                viewType = DISPLAY_TYPE.BY_TYPE_CHM;
                updateEbooksView();
                return;
            }

            if (e.Node.Name.Equals("nodeDetails"))
            {
                // View-style nodes only change how the existing rows are drawn; no data is
                // reloaded.
                viewEbooks.View = View.Details;
                return;
            }
            if (e.Node.Name.Equals("nodeSmallIcon"))
            {
                viewEbooks.View = View.SmallIcon;
                return;
            }
            if (e.Node.Name.Equals("nodeLargeIcon"))
            {
                viewEbooks.View = View.LargeIcon;
                return;
            }

            if (e.Node.Name.Equals("nodeTile"))
            {
                viewEbooks.View = View.Tile;
                return;
            }

            if (e.Node.Name.Equals("nodeList"))
            {
                viewEbooks.View = View.List;
                return;
            }
        }

        /// <summary>
        /// Each keyword is matched as a substring of every indexed word, and all books of those
        /// words are combined. The keyword sets are then intersected, so a book must match every
        /// keyword. Results ignore the current type filter, and empty text returns to the viewType
        /// list.
        /// </summary>
        private void txtQuickSearch_TextChanged(object sender, EventArgs e)
        {
            string query = (this.txtQuickSearch.Text);
          
            // Lowercased so the query matches index keys; this assumes the index stores lowercase
            // words.
            query = query.ToLower();

            if (query.Length>0)
            {

                List<Ebook> foundEbooks = new List<Ebook>();
                bool first = true;


          
                // Adjacent separators produce empty keywords. IndexOf("") is 0 for every word, so
                // an empty keyword matches every indexed book and leaves the intersection as it
                // was.
                foreach (string keyword in query.Split(LibApp.seps))
                {

                    List<Ebook> individual_foundEbooks = new List<Ebook>();

                    

                    // Visits every index key for each keyword, so the cost grows with the index
                    // size times the number of keywords.
                    foreach (string word in Program.appData.inverted_index.Keys)
                    {

                        if (word.IndexOf(keyword) != -1)
                        {
                            // The ids are positions in getLibrary(), so they stay correct only
                            // while the index and the library list are in step.
                            List<int> bookIds = Program.appData.inverted_index[word];

                            foreach (int id in bookIds)
                            {

                                // Several matching words can point to the same book; the Contains
                                // check keeps each book once per keyword.
                                if(!individual_foundEbooks.Contains(Program.appData.getLibrary()[id]))
                                individual_foundEbooks.Add(Program.appData.getLibrary()[id]);
                            }


                        }

                    }

                    // The first keyword seeds the result and later keywords narrow it. Once the
                    // result is empty, it stays empty.
                    if (first)
                    {
                        foundEbooks.AddRange(individual_foundEbooks);
                        first = false;
                    }
                    else
                    {
                       foundEbooks = intersectLists(foundEbooks, individual_foundEbooks);
                        
 

                    }

                }

                // Shows the matches directly; viewData and viewType are left untouched.
                addEbooksToList(foundEbooks);
          



                //clear lists

                foundEbooks.Clear();

            }
            else
            {
                updateEbooksView();
            }





        }



        /// <summary>
        /// Returns a new list of the l1 items that l2 also contains, in l1's order. Duplicates in
        /// l1 are kept, and the cost is l1 times l2 lookups.
        /// </summary>
        public static List<Ebook> intersectLists(List<Ebook> l1, List<Ebook> l2)
        {
            List<Ebook> l = new List<Ebook>();


            // If either list is empty the result must be empty, so the loop is skipped.
            if ((l1.Count == 0) || (l2.Count == 0))
                return l;

            foreach (Ebook val in l1)
            {

                if (l2.Contains(val))
                {
                    l.Add(val);
                }




            }
            return l;

        }

     

        /// <summary>
        /// Every selection change rebuilds the detail pane for the new selection.
        /// </summary>
        private void viewEbooks_SelectedIndexChanged(object sender, EventArgs e)
        {

            updateEbookBrowser();



            return;


        }

        /// <summary>
        /// Renders the single selected row as HTML: colored header, basic fields, stored metadata
        /// and then the table of contents. Callers off the UI thread are marshalled back first.
        /// With zero or several rows selected, the pane keeps its last content.
        /// </summary>
        public void updateEbookBrowser()
        {
            if (ebookDisplay.InvokeRequired)
            {
                CallEbookBrowser c = new CallEbookBrowser(updateEbookBrowser);
                // Invoke blocks until the UI thread has run the call; the method then returns
                // without running twice.
                ebookDisplay.Invoke(c);
                return;
            }

                 if(viewEbooks.SelectedItems.Count==1){
                ListViewItem item = viewEbooks.SelectedItems[0];




                string html = "";
                // The closing tags are kept apart so the page can be set once, then extended with
                // the table of contents and set again.
                string end = "</body>";
                end += "</html>";

                html += "<html>";
                html += "<head>";

                
                    // The four colors are looked up by setting name and cast to Color, so those
                    // settings must exist and be of type Color.
                    Properties.Settings s = global::eLibrary.Properties.Settings.Default;

                    Color hbg = ((Color)s["HTMLHeaderBackgroundColor"]);
                    Color bg = ((Color)s["HTMLBackgroundColor"]);
                    Color fg = ((Color)s["HTMLForeColor"]);
                    Color hfg = ((Color)s["HTMLHeaderForeColor"]);

                

                    html += "<style type=\"text/css\">";

                    // Colors are written as rgb(r,g,b); alpha is dropped.
                    html += "body{font-family:\"Times New Roman\",serif;"+
                        "background-color:rgb("+bg.R+","+bg.G+","+bg.B+"); color:rgb("+fg.R+","+fg.G+","+fg.B+");}";

                    html += "h1{font-size:18px;background-color:rgb("+hbg.R+","+hbg.G+","+hbg.B+");"+
                            "color:rgb("+hfg.R+","+hfg.G+","+hfg.B+");}";

                    html += "h2{font-size:18px;margin-bottom:0.5em; }";

                    html += "#toc ul{padding:0;margin-top:0;}";

                    html += ".dbunit{display:block;}";
                    html += ".dbtitle{font-weight:bold;}";

               

                html += "</style>";

                html += "</head>";
                html += "<body>";

                // Title and path come from file data and are HTML-encoded. Type and size are
                // produced by this code and inserted as they are.
                html += "<h1>" + WebUtility.HtmlEncode(item.SubItems[0].Text) + "</h1>";

                html += "<img src=\"http://app.example/help/logo.png\" style=\"float:left;\"/>";
                html += "Type : " + item.SubItems[1].Text + "<br/>";
                html += "Size : " + item.SubItems[2].Text + "<br/>";
                html += "Path : " + WebUtility.HtmlEncode(item.SubItems[3].Text) + "<br/>";

                // The row's path is the only link back to its library entry.
                Ebook bookRef = Program.appData.getEbookFromPath(item.SubItems[3].Text);

                // The metadata block is added only when a database lookup result has been stored
                // for the book.
                if (bookRef.getMetadata().hasDBInfo())
                {
                    DBResult res = bookRef.getMetadata().getDBInfo();


                    html += "<hr>";

                    // imageURL is filled in by bookCoverCallback; until then, no cover image is
                    // drawn.
                    if (res.imageURL.Length > 0) {
                        html += "<img src=\"" + WebUtility.HtmlEncode(res.imageURL) + "\" style=\"float:right;border:solid black 1px;\"/>";
                    }


                    html += "<div class=\"dbunit\"><span class=\"dbtitle\">Title :</span><span class=\"dbcontent\"> "+WebUtility.HtmlEncode(res.title)+"</span></div>";
                    html += "<div class=\"dbunit\"><span class=\"dbtitle\">Long Title :</span><span class=\"dbcontent\"> "+WebUtility.HtmlEncode(res.titleLong)+"</span></div>";
                    html += "<div class=\"dbunit\"><span class=\"dbtitle\">Authors :</span><span class=\"dbcontent\"> "+WebUtility.HtmlEncode(res.authors)+"</span></div>";
                    html += "<div class=\"dbunit\"><span class=\"dbtitle\">Publisher :</span><span class=\"dbcontent\"> "+WebUtility.HtmlEncode(res.publisher)+"</span></div>";
                    html += "<div class=\"dbunit\"><span class=\"dbtitle\">Description :</span><span class=\"dbcontent\"> "+WebUtility.HtmlEncode(res.physical_description)+"</span></div>";
                    html += "<div class=\"dbunit\"><span class=\"dbtitle\">ISBN :</span><span class=\"dbcontent\"> "+WebUtility.HtmlEncode(res.isbn)+"</span></div>";
                    html += "<div class=\"dbunit\"><span class=\"dbtitle\">Summary :</span><span class=\"dbcontent\"> "+WebUtility.HtmlEncode(res.summary)+"</span></div>";
                }

                // Shows the page at once, so the details appear before any table-of-contents work
                // starts.
                ebookDisplay.DocumentText = html + end;



                if (bookRef != null)
                {


                    //dynamic TOC building process

                    if (!bookRef.getMetadata().hasToc())
                    {

                        // Non-PDF books are read on the UI thread under a wait cursor. readToc
                        // gets this form as IBookReadingHandler, so performReadingStep drives the
                        // progress bar.
                        if (bookRef.getType() != EBOOKTYPE.PDF)
                        {

                            progressBar.Visible = true;

                            // The previous cursor is saved so it can be restored after the
                            // synchronous read.
                            Cursor prev = this.Cursor;

                            this.Cursor = Cursors.WaitCursor;

                            bookRef.readToc(this);

                            progressBar.Visible = false;

                            this.Cursor = prev;
                        }
                        else if (!tocBgWorker.IsBusy)
                        {
                            // PDF books are read on tocBgWorker while tocFrm is shown. If the
                            // worker is already busy, no new read starts for this selection.
                            progressBar.Visible = true;
                            tocFrm.Show(this);
                            // The worker receives the Ebook itself. Its completion handler renders
                            // the selection again, which then reaches the table-of-contents block
                            // below.
                            tocBgWorker.RunWorkerAsync(bookRef);
                        }


                    }

                    // After a synchronous read the table of contents is already there; for a PDF
                    // it appears only on the render that follows the worker.
                    if (bookRef.getMetadata().hasToc())
                    {
                        // An empty table of contents adds no heading.
                        if (bookRef.getMetadata().getToc().Length > 0)
                        {
                            html += "<h2>Table Of Contents</h2>";
                            html += "<div id=\"toc\">";
                            html += this.transformTocToHtml(bookRef.getMetadata().getToc());
                            html += "</div>";


                            // Replaces the page with the same content plus the converted table of
                            // contents.
                            ebookDisplay.DocumentText = html + end;
                        }

                    }

                    
                }

               





            }

        }

        /// <summary>
        /// Plain string replacement of three tag pairs; any other markup passes through unchanged,
        /// and tags with attributes are not matched. For example,
        /// "&lt;toc&gt;&lt;tocItem&gt;&lt;topic&gt;Intro&lt;/topic&gt;&lt;/tocItem&gt;&lt;/toc&gt;"
        /// becomes "&lt;ul&gt;&lt;li&gt;&lt;span
        /// class="topic"&gt;Intro&lt;/span&gt;&lt;/li&gt;&lt;/ul&gt;".
        /// </summary>
        private String transformTocToHtml(String toc)
        {
            toc = toc.Replace("<toc>", "<ul>");
            toc = toc.Replace("</toc>", "</ul>");

            toc = toc.Replace("<tocItem>", "<li>");
            toc = toc.Replace("</tocItem>", "</li>");

            toc = toc.Replace("<topic>", "<span class=\"topic\">");
            toc = toc.Replace("</topic>", "</span>");

            return toc;
        }

        private void btnOpenEbook_Click(object sender, EventArgs e)
        {

            // Works only with exactly one row selected, and opens the file with its associated
            // application through the shell.
            if (viewEbooks.SelectedItems.Count == 1)
            {
                string path = this.viewEbooks.SelectedItems[0].SubItems[3].Text;

                Process.Start(path);
            }

        }

        private void viewEbooks_DoubleClick(object sender, EventArgs e)
        {

            // Double-click does the same as the Open button: the path in column 3 goes straight to
            // Process.Start.
            if (viewEbooks.SelectedItems.Count == 1)
            {
                string path = this.viewEbooks.SelectedItems[0].SubItems[3].Text;

                Process.Start(path);
            }

        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Close raises FormClosing, which saves the library, and then FormClosed, which saves
            // the settings.
            this.Close();

        }

        private void importLibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The view is reset and refreshed after any confirmed dialog, even when the import
            // fails, since only success shows a message.
            if (ofdImportLib.ShowDialog() == DialogResult.OK)
            {
              if(  Program.appData.importLibrary(ofdImportLib.FileName)){

                  MessageBox.Show("Library imported successfully from "+ofdImportLib.FileName+"."
                      , "Success",
                      MessageBoxButtons.OK);
              }

              // Switches the filter back to all books; the tree's selected node is not changed to
              // match.
              this.viewType = DISPLAY_TYPE.ALL;

              this.updateEbooksView();
              // The imported words become autocomplete suggestions.
              this.updateAutocompleteList();
            }


        }

        private void exportLibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {


            if (sfdExportLib.ShowDialog() == DialogResult.OK)
            {
               // Only success is reported here; a failed export shows nothing.
               if( Program.appData.exportLibrary(sfdExportLib.FileName))
               {
                   MessageBox.Show("Library backed up successfully to " + sfdExportLib.FileName + ".", "Succes", MessageBoxButtons.OK);
               }
            }


        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // A new help window is opened modelessly on each click.
            HelpForm f = new HelpForm();


            f.Show();

        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {


            AboutBox f = new AboutBox();
            f.ShowDialog();



        }

        private void clearLibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("All ebooks will be removed. Confirm?", "Warning", MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Runs only after the user confirms with Yes; then the list, counter and
                // suggestions are refreshed to show the empty library.
                Program.appData.clearLibrary();
                this.updateEbooksView();
                this.updateStatus();
                this.updateAutocompleteList();
            }


        }

        private void horizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {

            this.splitContainer.Orientation = Orientation.Horizontal;
            // Changes the in-memory setting; it is written to disk in MainForm_FormClosed.
            global::eLibrary.Properties.Settings.Default.VerticalLayout = false;
            
        }

        private void verticalToolStripMenuItem_Click(object sender, EventArgs e)
        {

            this.splitContainer.Orientation = Orientation.Vertical;
            global::eLibrary.Properties.Settings.Default.VerticalLayout = true;
        }

        private void pDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same effect as the PDF tree node, but the tree selection does not move.
            viewType = DISPLAY_TYPE.BY_TYPE_PDF;
            this.updateEbooksView();
        }

        private void cHMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewType = DISPLAY_TYPE.BY_TYPE_CHM;
            this.updateEbooksView();
        }

        /// <summary>
        /// Progress callback from readToc. With Step 5 and the default Maximum of 100, twenty steps
        /// reach 100 and the value wraps to 0, so the bar keeps cycling however many steps are
        /// reported.
        /// </summary>
        void IBookReadingHandler.performReadingStep()
        {
            progressBar.PerformStep();

            if (progressBar.Value == 100)
            {
                progressBar.Value = 0;

            }

        }


        /// <summary>
        /// Toggles the clicked column's flag, puts an arrow on that header only, and re-sorts with
        /// a new comparer. The first click on a column sets its flag to true.
        /// </summary>
        private void viewEbooks_ColumnClick(object sender, ColumnClickEventArgs e)
        {


            // Flags are kept per column, so returning to a column continues from its own last
            // direction.
            sortings[e.Column] = !sortings[e.Column];


            for (int i = 0; i < 4; i++)
            {
                if (e.Column == i)
                {
                    if (sortings[i])
                    {
                        // Images 8 and 9 of smallTypeImages are the two arrow pictures; which one
                        // shows depends on the flag.
                        viewEbooks.Columns[i].ImageIndex = 8;

                    }
                    else
                    {
                        viewEbooks.Columns[i].ImageIndex = 9;
                    }
                }
                else
                {
                    // -1 removes any arrow from the other headers.
                    viewEbooks.Columns[i].ImageIndex = -1;
                }
            }

            viewEbooks.ListViewItemSorter = new ListViewItemComparer(e.Column, sortings[e.Column]);

            // Sort uses the comparer just set, ordering by the clicked column's text.
            viewEbooks.Sort();



        }

        /// <summary>
        /// Asks for confirmation with frmEbookRemove, removes the entry from the library and, if
        /// the dialog's checkbox is ticked, deletes the file too. If the library removal fails, the
        /// file is left alone.
        /// </summary>
        private void btnDeleteBook_Click(object sender, EventArgs e)
        {

            if (viewEbooks.SelectedItems.Count == 1)
            {

                frmEbookRemove f = new frmEbookRemove();
 

                string path = this.viewEbooks.SelectedItems[0].SubItems[3].Text;

  
                f.label.Text = Path.GetFileName(path) + " will be removed from the library.";


                if (f.ShowDialog() == DialogResult.OK)
                {

                    if (!Program.appData.removeEbook(path))
                    {


                        MessageBox.Show("Unable to remove the selected eBook from the library. Please retry later.", "Error");
                        return;
                    }
                    // The list is refreshed before the file deletion, so the row disappears even
                    // if deleting the file fails.
                    this.updateEbooksView();

                    if (f.deleteFromFile.Checked)
                    {
                        try
                        {
                            // Deletion errors of any kind are caught and reported; the library
                            // entry is already gone at this point.
                            File.Delete(path);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Unable to delete the specified file from the disk.\r\nDo you have sufficient permissions to delete that file?", "Error");
                        }
                    }
                }


                return;
               


            }


        }

        private void libraryStatisticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmStatistics f = new frmStatistics();
            f.ShowDialog();
            // Modal dialog, disposed at once after it closes.
            f.Dispose();

        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after FormClosing, so the library is saved before the settings.
            Settings.Default.Save();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {



            // A failed save shows a message, but closing is not cancelled.
            saveLib();


        }

        /// <summary>
        /// Saves the library XML first and the folder list only if that succeeded. Returns false on
        /// either failure, but only a library failure shows a message here.
        /// </summary>
        private bool saveLib()
        {
            if (!Program.appData.saveToXML("library.xml"))
            {
                MessageBox.Show("An error occured while saving the library.", "Error");
                return false;
            }
            else
            {
                return Program.appData.backupDirectories("folders.dir");
            }

        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {


            // Manual check: downloads and parses the update XML on the UI thread, so the window
            // waits for the network.
            try
            {
                string url = "http://app.example/updates/updates.xml";

                HttpWebResponse response = (HttpWebResponse)WebRequest.Create(url).GetResponse();


                // The content type must equal "text/xml" exactly; a value with parameters does not
                // match.
                if (response.ContentType != "text/xml")
                {

                    MessageBox.Show("Unable to contact the server. Please retry later.", "Error");

                    return;
                }


                StreamReader sr = new StreamReader(response.GetResponseStream());

                string content = sr.ReadToEnd();

                sr.Close();


                XmlReader xmr = XmlReader.Create(new StringReader(content));

                // Read moves to the first node, such as an XML declaration; ReadStartElement then
                // skips to the expected elements.
                xmr.Read();

                // Expects eLib-updates > latest > version, then details. Any other structure
                // throws inside ReadStartElement, and the catch below reports it.
                xmr.ReadStartElement("eLib-updates");
                xmr.ReadStartElement("latest");
                xmr.ReadStartElement("version");


                string version = xmr.ReadString();
                xmr.ReadEndElement();

                xmr.ReadStartElement("details");
                string details = xmr.ReadString();
                xmr.ReadEndElement();

                xmr.ReadEndElement();
                xmr.ReadEndElement();

                xmr.Close();


                // The running assembly's version, to compare against the server's.
                String runningVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();


                if (new Version(runningVersion).CompareTo(new Version(version)) < 0)
                {

                    frmUpdates f = new frmUpdates();

                    // details is a page name appended to a fixed base address.
                    f.webBrowser.Navigate("http://app.example/updates/" + details);


                    f.ShowDialog();
                    f.Dispose();
                }
                else
                {
                    MessageBox.Show("No updates are available. \r\nYou are running the latest version of eLibrary.", "No Updates", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }



            }

            catch (Exception e1)
            {
                // Shows the full exception text, stack trace included.
                MessageBox.Show(e1.ToString(), "Error");

            }





        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {


            // After the modal Options dialog, the detail pane is redrawn with possibly new colors
            // and the window preferences are reapplied.
            frmOptions f = new frmOptions();
            f.ShowDialog();


            updateEbookBrowser();

            this.applyPreferences();

        }

        /// <summary>
        /// Also called with null arguments from the cover, info and similar-book handlers; it never
        /// reads sender or e.
        /// </summary>
        private void btnWebMetadata_Click(object sender, EventArgs e)
        {

            if (viewEbooks.SelectedItems.Count == 1)
            {

                string title = this.viewEbooks.SelectedItems[0].SubItems[0].Text;

                string path = this.viewEbooks.SelectedItems[0].SubItems[3].Text;

                Ebook reference = Program.appData.getEbookFromPath(path);

                // The user first picks a metadata source, and DBForm then works on the Ebook with
                // that choice.
                DBChoiceForm dbc = new DBChoiceForm();

                if (dbc.ShowDialog() == DialogResult.OK)
                {
                    DBForm dbf = new DBForm(reference, dbc.DBChoice);

                    dbf.ShowDialog();

                    dbf.Dispose();

                    // Redraws the details so newly stored metadata appears at once.
                    this.updateEbookBrowser();
                }

            }
            else
            {
                MessageBox.Show("There's no ebook selected.\r\nTo retrieve more information about an eBook, please select that ebook first.", "No eBook Selected",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        private void clearEbookMetadataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (viewEbooks.SelectedItems.Count == 1)
            {
                string title = this.viewEbooks.SelectedItems[0].SubItems[0].Text;

                string path = viewEbooks.SelectedItems[0].SubItems[3].Text;

                Ebook reference = Program.appData.getEbookFromPath(path);


                // Does nothing unless the book has stored lookup data; clearing needs a Yes from
                // the user.
                if (reference.getMetadata().hasDBInfo())
                {

                    if (MessageBox.Show("The metadata associated with this eBook will be removed.\r\nProceed?", "Warning",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // Null removes the stored result; the change reaches disk only at the next
                        // saveLib.
                        reference.getMetadata().setDBInfo(null);

                        this.updateEbookBrowser();  
                    }
                }

            }
        }

        /// <summary>
        /// Opens a random library file, switches the view to all books and tries to select that
        /// book's row.
        /// </summary>
        private void openARandomEBookToolStripMenuItem_Click(object sender, EventArgs e)
        {

            int nbItems = Program.appData.getLibrary().Count;

            // An empty library returns before Random.Next(0) would give an index into an empty
            // list.
            if (nbItems == 0)
                return;
          
            Random rnd = new Random();

            // Next(nbItems) yields 0 to nbItems-1, a valid library index.
            int book_index = rnd.Next(nbItems);

            Process.Start(Program.appData.getLibrary()[book_index].getFilename());

            
            viewType = DISPLAY_TYPE.ALL;
            updateEbooksView();

            // FindItemWithText returns the first row whose text begins with the title, so another
            // book with the same leading title can be selected instead.
            ListViewItem li = viewEbooks.FindItemWithText(Program.appData.getLibrary()[book_index].getTitle());
            if(li!=null)
            li.Selected = true;

            updateEbookBrowser();


        }

        private void ebookMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void collectionScanner_DoWork(object sender, DoWorkEventArgs e)
        {

            // Runs on the worker thread; the argument is progFrm, given by
            // scanCollectionMenu_Click.
            ScanHandler sh = (ScanHandler )e.Argument;

            Program.appData.scanCollection(sh);
        }

        /// <summary>
        /// Runs on the UI thread after the scan: hides the progress form, then refreshes rows and
        /// suggestions.
        /// </summary>
        private void collectionScanner_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {


            progFrm.Hide();


            updateEbooksView();
            updateAutocompleteList();
        }

        private void MainForm_LocationChanged(object sender, EventArgs e)
        {
            // Stored on every move; applyPreferences does not read it back.
            global::eLibrary.Properties.Settings.Default.FramePosition = this.Location;
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {

            // Size is stored only when not maximized, so the saved size stays the last
            // non-maximized size. A minimized window still stores its Size.
            if (this.WindowState == FormWindowState.Maximized)
            {
                global::eLibrary.Properties.Settings.Default.FrameMaximized = true;
            }
            else
            {
                global::eLibrary.Properties.Settings.Default.FrameMaximized = false;
                global::eLibrary.Properties.Settings.Default.FrameSize = this.Size;
            }
        }

        /// <summary>
        /// Written by checkForUpdates on the worker thread and read by the completion handler on
        /// the UI thread.
        /// </summary>
        bool updateAvailable = false;
        /// <summary>
        /// Page name read from the update file; used only when updateAvailable is true.
        /// </summary>
        string details_url;
        private  void updateBackgndChecker_DoWork(object sender, DoWorkEventArgs e)
        {

            // The argument is the running version string, given by MainForm_Shown.
            checkForUpdates((string)e.Argument);

        }
        /// <summary>
        /// Same parsing as the manual check, but the result goes into the two fields instead of
        /// being shown. Exceptions are swallowed, so a failed background check shows nothing.
        /// </summary>
        private void checkForUpdates(String runningVersion)
        {


            try
            {
                string url = "http://app.example/updates/updates.xml";

                HttpWebResponse response = (HttpWebResponse)WebRequest.Create(url).GetResponse();


                if (response.ContentType != "text/xml")
                {

                    MessageBox.Show("Unable to contact the server. Please retry later.", "Error");

                    return;
                }


                StreamReader sr = new StreamReader(response.GetResponseStream());

                string content = sr.ReadToEnd();

                sr.Close();


                XmlReader xmr = XmlReader.Create(new StringReader(content));

                xmr.Read();

                xmr.ReadStartElement("eLib-updates");
                xmr.ReadStartElement("latest");
                xmr.ReadStartElement("version");


                string version = xmr.ReadString();
                xmr.ReadEndElement();

                xmr.ReadStartElement("details");
                details_url = xmr.ReadString();
                xmr.ReadEndElement();

                xmr.ReadEndElement();
                xmr.ReadEndElement();

                xmr.Close();

                // Only a newer server version sets the flag; an equal or older one leaves it
                // false.
                if (new Version(runningVersion).CompareTo(new Version(version)) < 0)
                {
                    updateAvailable = true;
                }
            }

            catch (Exception)
            {
                 
            }


        }

        private void MainForm_Shown(object sender, EventArgs e)
        {

          


            // Shown fires once, so the automatic check runs at most once per start, and only when
            // the setting is on.
            if (Settings.Default.AutomaticUpdate)
            {
                updateBackgndChecker.RunWorkerAsync(Assembly.GetExecutingAssembly().GetName().Version.ToString());
            }

 
            
                                                       
            

        }

        private void updateBackgndChecker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // Runs on the UI thread; the update page opens only if the background check found a
            // newer version.
            if (updateAvailable)
            {
                frmUpdates f = new frmUpdates();

                f.webBrowser.Navigate("http://app.example/updates/" + details_url);


                f.ShowDialog();
                f.Dispose();
            }
        }

        private void tocBgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Background read of a PDF table of contents; readToc gets this form as its progress
            // handler.
            Ebook book =((Ebook)e.Argument);
            book.readToc(this);
        }

        private void tocBgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
          
            // Hides the progress indicators whether or not the read succeeded.
            progressBar.Visible = false;
            tocFrm.Hide();
            
            // Renders the current selection again, which now shows the table of contents if the
            // book's metadata has one.
            if(!e.Cancelled)
                this.updateEbookBrowser();
            return;
        }

        /// <summary>
        /// Fetching a cover needs stored lookup data with a non-empty ISBN. Otherwise the user is
        /// offered the metadata lookup instead.
        /// </summary>
        private void retrieveBookCoverFromInternetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (viewEbooks.SelectedItems.Count == 1)
            {
                string path = viewEbooks.SelectedItems[0].SubItems[3].Text;

                Ebook reference = Program.appData.getEbookFromPath(path);

                if (reference.getMetadata().hasDBInfo())
                {
                    //Book has metadata

                    DBResult res = reference.getMetadata().getDBInfo();


                    if (res.isbn.Length > 0)
                    {
                        //there's an isbn

                        ECSHelper ecs = new ECSHelper("YOUR_AWS_ACCESS_KEY", null, "US");
                        // An ItemLookup request with the Medium response group for this ISBN;
                        // ECSHelper turns the properties into the request URL.
                        ecs.setProperty("Operation", "ItemLookup");
                        ecs.setProperty("ResponseGroup", "Medium");
                        ecs.setProperty("ItemId", res.isbn);

                        String url = ecs.toString();




                        WebClient wb = new WebClient();
                        wb.OpenReadCompleted += new OpenReadCompletedEventHandler(this.bookCoverCallback);

                        // The path travels as UserState so the callback updates the book that was
                        // asked for, whatever is selected when the reply arrives.
                        wb.OpenReadAsync(new Uri(url), path);
                    }
                    else
                    {
                        // Lookup data exists but has no ISBN, so the user is offered a new lookup.
                        if (MessageBox.Show("The Book ISBN (Internation number) is needed to fetch the book cover. " +
                            "\r\nTo find the ISBN, your can search the eBook on Internet using the embedded search engine." +
                            "\r\nPerform eBook lookup?", "No Metadata Found",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            this.btnWebMetadata_Click(null, null);

                        }
                    }

                }

                else
                {

                    if (MessageBox.Show("The Book ISBN (Internation number) is needed to fetch the book cover. " +
                    "\r\nTo find the ISBN, your can search the eBook on Internet using the embedded search engine." +
                    "\r\nPerform eBook lookup?", "No Metadata Found",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // No lookup data at all; a Yes answer runs the same flow as the metadata
                        // button.
                        this.btnWebMetadata_Click(null, null);
                    }

                }

            }

            else
            {
                MessageBox.Show("There's no ebook selected.\r\nTo retrieve the book cover of an eBook, please select that eBook first.", "No eBook Selected",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        private void bookCoverCallback(object sender, OpenReadCompletedEventArgs e)
        {

            Stream stream = null;

            // The book whose cover was asked for, whatever is selected now.
            string path = (string)e.UserState;

            // The Ebook is found from the request's path, not from the current selection.
            Ebook reference = Program.appData.getEbookFromPath(path);

            try
            {


                stream = e.Result;

                // Open the stream using XmlReader.
                XmlReader  reader = XmlReader.Create(stream);

                // The stored result object is changed in place, so the new imageURL becomes part
                // of the book's metadata.
                DBResult res = reference.getMetadata().getDBInfo();

                reader.MoveToContent();

                // ReadToFollowing scans forward, so the first MediumImage in the response is used,
                // with the next URL element after it.
                if (reader.ReadToFollowing("MediumImage"))
                {
                    reader.ReadToFollowing("URL");
                    res.imageURL = reader.ReadString();
                    // Redraws the current selection; if it is another book, the stored cover shows
                    // the next time this book is selected.
                    this.updateEbookBrowser();

                }
                else
                {
                    // The response had no MediumImage element; imageURL is left as it was.
                    MessageBox.Show("Unable to find book Cover.\r\nPlease, make sure the associated metadata corresponds to your ebook.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                stream.Close();
                reader.Close();

            }
            catch(TargetInvocationException){ // e.Result wraps the WebException

                MessageBox.Show("Unable to reach the server to retrieve the ebook.\r\nPlease try again later.", "Error",MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }

        }

        private void btnAllInfo_Click(object sender, EventArgs e)
        {

            // Opens BooKInfoForm modally when the stored data has an ISBN. Stored data with an
            // empty ISBN produces no prompt, unlike the cover handler.
            if (viewEbooks.SelectedItems.Count == 1)
            {
                string path = viewEbooks.SelectedItems[0].SubItems[3].Text;

                Ebook reference = Program.appData.getEbookFromPath(path);

                if (reference.getMetadata().hasDBInfo())
                {
                    //Book has metadata

                    DBResult res = reference.getMetadata().getDBInfo();


                    if (res.isbn.Length > 0)
                    {
                        //there's an isbn



                        BooKInfoForm bif = new BooKInfoForm(reference);
                        bif.ShowDialog();
                        bif.Dispose();
                    }

                }

                else
                {

                    if (MessageBox.Show("The Book ISBN (Internation number) is needed to retrieve more info. " +
                    "\r\nTo find the ISBN, your can search the eBook on Internet using the embedded search engine." +
                    "\r\nPerform eBook lookup?", "No Metadata Found",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        this.btnWebMetadata_Click(null, null);
                    }

                }







            }
            else
            {
                MessageBox.Show("There's no ebook selected.\r\nTo retrieve more information about an eBook, please select that ebook first.", "No eBook Selected",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            

        }

        private void txtQuickSearch_MouseHover(object sender, EventArgs e)
        {

        }

        private void btnSimilar_Click(object sender, EventArgs e)
        {

            // Same rules as btnAllInfo_Click, but SimiliarBookForm opens modelessly and is not
            // disposed here.
            if (viewEbooks.SelectedItems.Count == 1)
            {
                string path = viewEbooks.SelectedItems[0].SubItems[3].Text;

                Ebook reference = Program.appData.getEbookFromPath(path);

                if (reference.getMetadata().hasDBInfo())
                {
                    //Book has metadata

                    DBResult res = reference.getMetadata().getDBInfo();


                    if (res.isbn.Length > 0)
                    {
                        //there's an isbn



                        SimiliarBookForm sbf = new SimiliarBookForm(reference);
                        sbf.Show();
                    }

                }

                else
                {

                    if (MessageBox.Show("The Book ISBN (Internation number) is needed to retrieve similar books. " +
                    "\r\nTo find the ISBN, your can search the eBook on Internet using the embedded search engine." +
                    "\r\nPerform eBook lookup?", "No Metadata Found",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        this.btnWebMetadata_Click(null, null);
                    }

                }







            }
            else
            {
                MessageBox.Show("There's no ebook selected.\r\nTo search for related eBooks, please select that ebook first.", "No eBook Selected",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        private void saveLibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The success message appears only when both the library and the folder list were
            // saved.
            if (saveLib())
            {
                MessageBox.Show("Library successfully saved to disk.", "Backup Successfull", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// ListView raises DrawItem only when OwnerDraw is true, and the designer leaves it at its
        /// default of false.
        /// </summary>
        private void viewEbooks_DrawItem(object sender, DrawListViewItemEventArgs e)
        {



        }

        

    }
}
