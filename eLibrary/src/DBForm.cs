/*
 * Runs a paged catalogue search and lets the user adopt one hit. search clears the list, links and
 * progress bar, then passes the query and page to AmazonSearcher or ISBNDBSearcher with this form
 * as the ISearchHandler. The searcher reports back through searchProgressChanged,
 * enablePreviousLink, enableNextLink and searchDone. Each of these moves itself onto the UI thread
 * with Invoke when called from another thread. The page field changes only in searchDone, so
 * Previous and Next step from the last page that actually arrived. btnOK_Click writes the chosen
 * DBResult into the book's metadata and closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace eLibrary
{
    /// <summary>
    /// Searches a catalogue (ISBNdb or Amazon, see DBChoiceForm) for a book, starting with its title,
    /// and stores the hit the user chooses as the book's catalogue metadata.
    /// </summary>
    public class DBForm : Form, ISearchHandler
    {
        private Ebook book;
        /// <summary>
        /// Holds one of DBChoiceForm's constants: AMAZON selects AmazonSearcher, and any other
        /// value selects ISBNDBSearcher.
        /// </summary>
        private int choice;
        /// <summary>
        /// The page shown last, as recorded by searchDone; it starts at 1 to match the first search
        /// from OnLoad.
        /// </summary>
        private int page = 1;

        private TextBox txtQuery = new TextBox();
        private Button btnSearch = new Button();
        private ProgressBar progress = new ProgressBar();
        private ListView lstResults = new ListView();
        private LinkLabel lnkPrevious = new LinkLabel();
        private LinkLabel lnkNext = new LinkLabel();
        private Label lblPage = new Label();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public DBForm(Ebook book, int choice)
        {
            this.book = book;
            this.choice = choice;
            // Sized first: anchored controls keep their distances to the edges of this size.
            this.ClientSize = new Size(684, 404);

            Label label = new Label();
            label.Text = "Search:";
            label.SetBounds(12, 15, 50, 20);
            txtQuery.Text = book.getTitle();
            txtQuery.SetBounds(64, 12, 520, 20);
            txtQuery.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnSearch.Text = "Search";
            btnSearch.SetBounds(592, 10, 80, 25);
            btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // A new query always starts again at page 1.
            btnSearch.Click += delegate { search(1); };

            progress.SetBounds(12, 42, 660, 12);
            progress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            lstResults.SetBounds(12, 60, 660, 300);
            lstResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstResults.View = View.Details;
            lstResults.FullRowSelect = true;
            lstResults.MultiSelect = false;
            lstResults.HideSelection = false;
            lstResults.Columns.Add("Title", 260);
            lstResults.Columns.Add("Authors", 160);
            lstResults.Columns.Add("Publisher", 130);
            lstResults.Columns.Add("ISBN", 90);
            // OK is enabled only while exactly one hit is selected; with MultiSelect off, that
            // means whenever any hit is selected.
            lstResults.SelectedIndexChanged += delegate { btnOK.Enabled = lstResults.SelectedItems.Count == 1; };
            // Double-clicking a hit acts like OK; btnOK_Click checks the selection itself.
            lstResults.DoubleClick += delegate { btnOK.PerformClick(); };

            lnkPrevious.Text = "< Previous";
            lnkPrevious.SetBounds(12, 372, 80, 20);
            lnkPrevious.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lnkPrevious.Enabled = false;
            // Both links read the query box again, so if the query was edited, the new text is
            // searched at the neighbouring page number.
            lnkPrevious.LinkClicked += delegate { search(page - 1); };
            lblPage.SetBounds(96, 372, 230, 20);
            lblPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lnkNext.Text = "Next >";
            lnkNext.SetBounds(330, 372, 60, 20);
            lnkNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lnkNext.Enabled = false;
            lnkNext.LinkClicked += delegate { search(page + 1); };

            btnOK.Text = "OK";
            btnOK.SetBounds(512, 368, 75, 25);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Enabled = false;
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(597, 368, 75, 25);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;

            this.Controls.AddRange(new Control[] { label, txtQuery, btnSearch, progress, lstResults,
                lnkPrevious, lblPage, lnkNext, btnOK, btnCancel });
            // Enter runs a search; a hit is adopted only through OK or a double-click.
            this.AcceptButton = btnSearch;
            this.CancelButton = btnCancel;
            this.Text = "Search " + (choice == DBChoiceForm.AMAZON ? "Amazon" : "ISBNdb") + " - " + book.getTitle();
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The first search, with the book's title as the query, starts once the window exists,
            // so the handle is there before the searcher's callbacks call Invoke.
            search(1);
        }

        private void search(int page_number)
        {
            // Everything from the previous search is cleared and disabled first; the searcher's
            // callbacks then re-enable the links and refill the list.
            lstResults.Items.Clear();
            btnOK.Enabled = false;
            lnkPrevious.Enabled = false;
            lnkNext.Enabled = false;
            progress.Value = 0;
            lblPage.Text = "Searching...";

            if (choice == DBChoiceForm.AMAZON)
                AmazonSearcher.searchFor(txtQuery.Text, page_number, this);
            else
                ISBNDBSearcher.searchFor(txtQuery.Text, page_number, this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lstResults.SelectedItems.Count == 1)
            {
                // The Tag holds the DBResult that searchDone stored there. Setting DialogResult on
                // a modal form closes it.
                book.getMetadata().setDBInfo((DBResult)lstResults.SelectedItems[0].Tag);
                this.DialogResult = DialogResult.OK;
            }
        }

        public void searchProgressChanged(float percent)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<float>(searchProgressChanged), percent);
                return;
            }
            // Each report adds its percent, truncated to an int, to the bar, and the sum is
            // clamped to Maximum. Reports of 30, 30, 30 and 30 therefore show 100, not 120.
            progress.Value = Math.Min(progress.Maximum, progress.Value + (int)percent);
        }

        /// <summary>
        /// The searcher clears and refills its list on the next search, so the hits are kept in the
        /// list view's items.
        /// </summary>
        public void searchDone(List<DBResult> results, int page_number, int totalResults, int page_size)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<List<DBResult>, int, int, int>(searchDone), results, page_number, totalResults, page_size);
                return;
            }
            // The form may have closed while the search was running; in that case nothing is
            // updated.
            if (this.IsDisposed)
                return;

            page = page_number;
            foreach (DBResult res in results)
            {
                ListViewItem item = new ListViewItem(new string[] { res.title, res.authors, res.publisher, res.isbn });
                // The DBResult travels with its row, so btnOK_Click can read it back from the
                // selection.
                item.Tag = res;
                lstResults.Items.Add(item);
            }
            progress.Value = progress.Maximum;
            // Rounds up: 23 books at 10 per page give (23 + 9) / 10 = 3 pages.
            int pages = (totalResults + page_size - 1) / page_size;
            // An empty result shows a message in place of the page count.
            lblPage.Text = results.Count == 0 ? "No book found" :
                "Page " + page + " of " + pages + " (" + totalResults + " books)";
        }

        public void enablePreviousLink(bool enabled)
        {
            // Called from the searcher's worker thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(enablePreviousLink), enabled);
                return;
            }
            // The searcher decides whether an earlier page exists; this only applies its answer to
            // the link.
            lnkPrevious.Enabled = enabled;
        }

        public void enableNextLink(bool enabled)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(enableNextLink), enabled);
                return;
            }
            // As with Previous, the searcher decides whether a later page exists.
            lnkNext.Enabled = enabled;
        }
    }
}
