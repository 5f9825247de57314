/*
 * Shows catalogue details for one book. The constructor builds a read-only text box that holds a
 * waiting message. OnLoad sends an ItemLookup request for the ISBN stored in the book's catalogue
 * metadata. infoCallback then replaces the text with either the parsed reply or an error message.
 * The request runs asynchronously, so the window stays usable while it waits.
 */
using System;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace eLibrary
{
    /// <summary>
    /// Looks the book's ISBN up in Amazon's product service (ItemLookup) and shows what comes back
    /// as plain text.
    /// </summary>
    public class BooKInfoForm : Form
    {
        private Ebook book;
        private TextBox txtInfo = new TextBox();

        public BooKInfoForm(Ebook book)
        {
            this.book = book;

            txtInfo.Multiline = true;
            txtInfo.ReadOnly = true;
            txtInfo.ScrollBars = ScrollBars.Vertical;
            txtInfo.Dock = DockStyle.Fill;
            txtInfo.Text = "Retrieving the book's information...";

            Button btnClose = new Button();
            btnClose.Text = "Close";
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Dock = DockStyle.Bottom;

            this.Controls.Add(txtInfo);
            this.Controls.Add(btnClose);
            this.CancelButton = btnClose;
            this.Text = "More info - " + book.getTitle();
            this.ClientSize = new Size(560, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The request URL is built from the properties set on this helper and read back
            // through its toString.
            ECSHelper ecs = new ECSHelper("YOUR_AWS_ACCESS_KEY", null, "US");
            ecs.setProperty("Operation", "ItemLookup");
            ecs.setProperty("ResponseGroup", "Large");
            ecs.setProperty("ItemId", book.getMetadata().getDBInfo().isbn);

            WebClient wb = new WebClient();
            // DownloadStringAsync raises the completed event through the synchronization context
            // of the calling thread, here the UI thread, so infoCallback can set txtInfo without
            // Invoke.
            wb.DownloadStringCompleted += new DownloadStringCompletedEventHandler(infoCallback);
            wb.DownloadStringAsync(new Uri(ecs.toString()));
        }

        private void infoCallback(object sender, DownloadStringCompletedEventArgs e)
        {
            // The reply can arrive after the window has closed; its controls are then disposed and
            // must not be touched.
            if (this.IsDisposed)
                return;
            if (e.Error != null)
            {
                txtInfo.Text = "Unable to reach the server to retrieve the book's information.\r\nPlease try again later.\r\n\r\n" + e.Error.Message;
                return;
            }

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(e.Result);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            // In XPath, names without a prefix match only elements outside any namespace, so the
            // reply's default namespace is bound to the prefix bk for the queries below.
            ns.AddNamespace("bk", doc.DocumentElement.NamespaceURI);

            // Service error messages come first, then one "Name: value" line per item attribute,
            // then each editorial review under its source. A reply with none of these leaves the
            // box empty.
            StringBuilder text = new StringBuilder();
            foreach (XmlNode node in doc.SelectNodes("//bk:Errors/bk:Error/bk:Message", ns))
            {
                text.Append(node.InnerText).Append("\r\n");
            }
            foreach (XmlNode node in doc.SelectNodes("//bk:Item/bk:ItemAttributes/*", ns))
            {
                text.Append(node.LocalName).Append(": ").Append(node.InnerText).Append("\r\n");
            }
            foreach (XmlNode node in doc.SelectNodes("//bk:Item/bk:EditorialReviews/bk:EditorialReview", ns))
            {
                // The review is HTML: its tags are dropped and its entities decoded.
                string content = Regex.Replace(node.SelectSingleNode("bk:Content", ns).InnerText, "<[^>]*>", "");
                // Tags are stripped before entities are decoded, so an encoded "&lt;" in the text
                // is shown as "<" rather than being removed as part of a tag.
                text.Append("\r\n").Append(node.SelectSingleNode("bk:Source", ns).InnerText).Append(":\r\n");
                text.Append(WebUtility.HtmlDecode(content)).Append("\r\n");
            }
            txtInfo.Text = text.ToString();
        }
    }
}
