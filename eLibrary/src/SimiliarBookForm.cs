/*
 * Shows the books that Amazon's product service reports as similar to one book. The list and a
 * status label are built first; on load, a SimilarityLookup query keyed by the book's ISBN is
 * turned into a URL and downloaded asynchronously. The completion handler parses the XML reply and
 * adds one row per Item element. It then shows either the service's error message or the number of
 * rows. Nothing is retried, and a failed download only changes the status text.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace eLibrary
{
    /// <summary>
    /// Lists the books Amazon's product service finds similar to the book (SimilarityLookup by
    /// ISBN).
    /// </summary>
    public class SimiliarBookForm : Form
    {
        private Ebook book;
        private ListView lstBooks = new ListView();
        private Label lblStatus = new Label();

        public SimiliarBookForm(Ebook book)
        {
            this.book = book;

            lstBooks.Dock = DockStyle.Fill;
            lstBooks.View = View.Details;
            lstBooks.FullRowSelect = true;
            lstBooks.Columns.Add("Title", 260);
            lstBooks.Columns.Add("Authors", 160);
            lstBooks.Columns.Add("Publisher", 130);
            lstBooks.Columns.Add("ISBN", 90);

            lblStatus.Dock = DockStyle.Bottom;
            lblStatus.Height = 36;
            lblStatus.Text = "Searching similar books...";

            // The Fill list is added before the Bottom label, so docking lays out the label first
            // and the list takes the space that is left.
            this.Controls.Add(lstBooks);
            this.Controls.Add(lblStatus);
            this.Text = "Books similar to " + book.getTitle();
            this.ClientSize = new Size(660, 300);
            this.StartPosition = FormStartPosition.CenterParent;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The query object's toString text is used below as the request URI, so every
            // setProperty call must come before that call.
            ECSHelper ecs = new ECSHelper("YOUR_AWS_ACCESS_KEY", null, "US");
            ecs.setProperty("Operation", "SimilarityLookup");
            ecs.setProperty("ResponseGroup", "Medium");
            ecs.setProperty("ItemId", book.getMetadata().getDBInfo().isbn);

            WebClient wb = new WebClient();
            // DownloadStringAsync is started on the UI thread, so WebClient raises the completed
            // event there, and the handler can touch the controls directly.
            wb.DownloadStringCompleted += new DownloadStringCompletedEventHandler(similarCallback);
            wb.DownloadStringAsync(new Uri(ecs.toString()));
        }

        private void similarCallback(object sender, DownloadStringCompletedEventArgs e)
        {
            // The reply can arrive after the form was closed; returning here keeps the handler
            // away from disposed controls.
            if (this.IsDisposed)
                return;
            if (e.Error != null)
            {
                lblStatus.Text = "Unable to reach the server to retrieve similar books.\r\nPlease try again later. (" + e.Error.Message + ")";
                return;
            }

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(e.Result);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            // The reply's elements are in a default namespace, which XPath cannot match without a
            // prefix. The prefix is bound to the root's own namespace URI rather than to a fixed
            // one.
            ns.AddNamespace("bk", doc.DocumentElement.NamespaceURI);

            foreach (XmlNode item in doc.SelectNodes("//bk:Item", ns))
            {
                string authors = "";
                foreach (XmlNode node in item.SelectNodes("bk:ItemAttributes/bk:Author", ns))
                {
                    // Joins the authors with "; ", so Author elements A and B give "A; B", and an
                    // item with none gives an empty string.
                    authors += (authors.Length > 0 ? "; " : "") + node.InnerText;
                }
                // The fourth column, headed ISBN, is filled from the item's ASIN element.
                lstBooks.Items.Add(new ListViewItem(new string[] {
                    text(item, "bk:ItemAttributes/bk:Title", ns), authors,
                    text(item, "bk:ItemAttributes/bk:Publisher", ns), text(item, "bk:ASIN", ns) }));
            }

            // Rows are added before this check, so an error message, when present, replaces the
            // count but leaves any rows already listed.
            XmlNode error = doc.SelectSingleNode("//bk:Errors/bk:Error/bk:Message", ns);
            lblStatus.Text = error != null ? error.InnerText : lstBooks.Items.Count + " similar books found.";
        }

        /// <summary>
        /// A missing element gives an empty string, so each row still has all four cells even when
        /// the reply omits a field.
        /// </summary>
        private static string text(XmlNode node, string xpath, XmlNamespaceManager ns)
        {
            XmlNode found = node.SelectSingleNode(xpath, ns);
            return found == null ? "" : found.InnerText;
        }
    }
}
