/*
 * Runs an Amazon book search on a background worker and hands the parsed items to an
 * ISearchHandler. searchFor stores the handler and starts a fresh worker with the query and page.
 * DoWork runs doDBSearch under a lock on the shared result list. doDBSearch builds a request URL
 * with ECSHelper, reads the paging numbers and then each Item from the XML response, and fills one
 * DBResult per item through processBookData. Progress and completion are forwarded to the handler,
 * and completion passes the shared list with the page number, total and page size.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.XPath;
using System.Xml;
using System.Net;

namespace eLibrary
{
    /// <summary>
    /// All state is static and shared, so each search replaces the handler and worker of the
    /// previous one.
    /// </summary>
    public class AmazonSearcher
    {
        private static BackgroundWorker backWorker = new BackgroundWorker();
        private static ISearchHandler cb;
        /// <summary>
        /// The same list instance is cleared by every search and passed to searchDone, so a handler
        /// that keeps it sees its contents replaced by the next search.
        /// </summary>
        private static List<DBResult> results = new List<DBResult>();

        /// <summary>
        /// DoWork sets pageNumber to the requested page before the request. The other two values
        /// keep their previous values if a search fails before reading them.
        /// </summary>
        private static int pageNumber = 1;
        private static int totalResults = 1;
        private static int pageSize = 10;

        protected AmazonSearcher() { }

        public static void searchFor(string query, int page_number, ISearchHandler callBack)
        {
            cb = callBack;

            // A new worker with its own handlers is created per search, so events from an older
            // worker that is still running can be told apart by sender.
            backWorker.Dispose();
            backWorker = new BackgroundWorker();
            backWorker.DoWork += new DoWorkEventHandler(DoWork);
            backWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RunWorkerCompleted);
            backWorker.ProgressChanged += new ProgressChangedEventHandler(ProgressChanged);
            backWorker.WorkerReportsProgress = true;

            // DoWork unpacks this array by position: index 0 is the query and index 1 is the page.
            backWorker.RunWorkerAsync(new object[] { query, page_number });

        }

        private static void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A worker replaced by a newer search stays silent here, so only the latest search
            // calls searchDone.
            if (sender == backWorker)
                cb.searchDone(results, pageNumber, totalResults, pageSize);
        }

        private static void DoWork(object sender, DoWorkEventArgs e)
        {
            // Searches fill the shared list and paging values one at a time, and a search replaced
            // by a newer one before its turn does not run.
            object[] args = (object[])e.Argument;
            lock (results)
                if (sender == backWorker)
                {
                    pageNumber = (int)args[1];
                    doDBSearch((string)args[0]);
                }
        }

        private static void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            cb.searchProgressChanged(e.ProgressPercentage);
        }

        private static void doDBSearch(string query)
        {
            // Kept locally because searchFor can replace the static field while this search runs,
            // and progress must go to the worker running it.
            BackgroundWorker worker = backWorker;

            results.Clear();
            try
            {

                ECSHelper ecs = new ECSHelper("YOUR_AWS_SUBSCRIPTION_ID", null, "US");
                string q = "";
                // Empty pieces are dropped, and each word is escaped and joined with '+'. For the
                // words "red" and "fox", q is "red+fox+" until the last '+' is cut.
                foreach (string word in query.Split(LibApp.seps))
                {
                    if (word.Length > 0)
                    {
                    q += System.Uri.EscapeDataString(word) + "+";
                    }
                }
                q = q.Substring(0, q.Length - 1);

                // Each setProperty adds a new key, so each name can be set only once on this
                // ECSHelper.
                ecs.setProperty("Operation", "ItemSearch");
                ecs.setProperty("SearchIndex", "Books");
                ecs.setProperty("ResponseGroup", "Medium");
                ecs.setProperty("ItemPage", ""+pageNumber);
                ecs.setProperty("Keywords", q);


                string qs = ecs.toString();

                WebClient client = new WebClient();
                // CloseInput makes closing the reader also close the response stream.
                XmlReader reader = XmlReader.Create(client.OpenRead(qs), new XmlReaderSettings { CloseInput = true });
                reader.MoveToContent();


                // The reader only moves forward, so ItemPage has to come before TotalResults, and
                // both before the items.
                reader.ReadToFollowing("ItemPage");
                int page_number = int.Parse(reader.ReadString());

                reader.ReadToFollowing("TotalResults");
                int total_results = int.Parse(reader.ReadString());

                // The page size is fixed at 10 rather than read from the response.
                int page_size = 10;



                // Page 3 with 30 results gives 30 >= 30, which disables Next. Page 2 with 35
                // results gives 20 < 35, which enables it.
                if ((page_number * page_size) >= total_results)
                {
                    cb.enableNextLink(false);
                }
                else
                {
                    cb.enableNextLink(true);
                }

                if (page_number <= 1)
                {
                    cb.enablePreviousLink(false);
                }
                else
                {
                    cb.enablePreviousLink(true);
                }

                // These are stored only after parsing succeeded, so an earlier failure leaves the
                // old total and size for RunWorkerCompleted.
                totalResults = total_results;
                pageSize = page_size;
                pageNumber = page_number;


                while (reader.ReadToFollowing("Item"))
                {
                    DBResult tmp = new DBResult();
                    tmp.db = "AMAZON";

                    // Read subtrees, then add to list, notify changes
                    processBookData(reader.ReadSubtree(), tmp);

                    results.Add(tmp);

                    // Each item reports the fixed value 10, not a running percentage.
                    worker.ReportProgress(10);
                }


                reader.Close();





            }
            catch (System.Exception ex)
            {
                // The error is shown and swallowed, so the worker still completes and searchDone
                // receives the items gathered so far.
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "Error");
            }



        }

        /// <summary>
        /// The item's namespace is bound to the prefix bk because XPath names without a prefix
        /// match only elements in no namespace. Fields whose node is missing keep their DBResult
        /// default.
        /// </summary>
        private static void processBookData(XmlReader reader, DBResult res)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(reader);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("bk", doc.DocumentElement.NamespaceURI);
            
            XmlNode tmp = doc.SelectSingleNode("//bk:ItemAttributes/bk:ISBN",ns);
            if (tmp != null)
            {
                res.isbn = tmp.InnerXml;
            }


            tmp = doc.SelectSingleNode("//bk:MediumImage/bk:URL",ns);
            if (tmp != null)
            {
                res.imageURL = tmp.InnerXml;
            }

            res.authors = "";
            string s = "";
            // Every author ends with ';', so two authors give "A;B;".
            foreach (XmlNode node in doc.SelectNodes("//bk:ItemAttributes/bk:Author",ns))
            {
                s = s + node.InnerXml + ";";
            }
            res.authors = s;

            string binding = "";
            string edition = "";
            string pages = "";
            tmp = doc.SelectSingleNode("//bk:ItemAttributes/bk:Binding", ns);
            if (tmp != null)
            {
                binding = tmp.InnerXml;
            }

            // Edition is looked up anywhere in the item, not only under ItemAttributes.
            tmp = doc.SelectSingleNode("//bk:Edition", ns);
            if (tmp != null)
            {
                edition = "Edition: "+tmp.InnerXml;
            }

            tmp = doc.SelectSingleNode("//bk:ItemAttributes/bk:NumberOfPages", ns);
            if (tmp != null)
            {
                pages = tmp.InnerXml + " pages";
            }

            // Missing parts stay empty but keep their separators, so a page count alone gives
            // ";;320 pages".
            processBookDetails(binding, edition, pages, res);

            res.publisher = "";
            tmp = doc.SelectSingleNode("//bk:ItemAttributes/bk:Publisher", ns);
            if (tmp != null)
            {
                res.publisher = tmp.InnerXml;
            }

            res.titleLong = "";
            res.title = "";
            tmp = doc.SelectSingleNode("//bk:ItemAttributes/bk:Title", ns);
            if (tmp != null)
            {
                res.title = tmp.InnerXml;
                res.titleLong = res.title;
            }


            // InnerXml returns the review text with its markup escaped, and expandTags turns those
            // escapes back into characters.
            tmp = doc.SelectSingleNode("//bk:EditorialReview/bk:Content", ns);
            if (tmp != null)
            {
                res.summary = expandTags(tmp.InnerXml);
            }


        }

        private static void processBookDetails(string binding,string edition, string pages, DBResult tmp)
        {
            tmp.physical_description =
                binding+
                ";"+
                edition+
                ";"+
                pages;
        }


        /// <summary>
        /// Undoes three entity escapes, with &amp;amp; last so that "&amp;amp;lt;" becomes
        /// "&amp;lt;" and not "&lt;". A null input is returned as null.
        /// </summary>
        public static string expandTags(string xml)
        {
            if (xml == null)
            {
                return null;
            }

            xml = xml.Replace("&lt;","<");
            xml = xml.Replace("&gt;", ">");
            xml = xml.Replace("&amp;", "&");
            return xml;
        }



    }
}
