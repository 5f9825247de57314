/*
 * Runs an ISBNdb book search on a background worker and passes the parsed books to an
 * ISearchHandler. searchFor starts a fresh worker. Under a lock on the shared result list, DoWork
 * calls doDBSearch, which builds the query URL, reads paging attributes from BookList and turns
 * each BookData element into a DBResult. Progress and completion go to the handler, and completion
 * passes the shared list and the paging values.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using System.Net;

namespace eLibrary
{
    /// <summary>
    /// All state is static and shared, so each search replaces the handler and worker of the
    /// previous one.
    /// </summary>
    public class ISBNDBSearcher
    {
        private static BackgroundWorker backWorker = new BackgroundWorker();
        private static ISearchHandler cb;
        /// <summary>
        /// One list instance is cleared by every search and passed to searchDone.
        /// </summary>
        private static List<DBResult> results = new List<DBResult>();

        /// <summary>
        /// DoWork sets this to the requested page before doDBSearch runs, and doDBSearch reads it
        /// as its page input.
        /// </summary>
        private static int pageNumber = 1;
        private static int totalResults = 1;
        private static int pageSize = 10;


        protected ISBNDBSearcher() { }

        /// <summary>
        /// Replaces the previous worker and callback before starting; an earlier search that is
        /// still running finishes first and reports no results.
        /// </summary>
        public static void searchFor(string query, int page_number, ISearchHandler callBack)
        {
            cb = callBack;

            backWorker.Dispose();
            backWorker = new BackgroundWorker();
            backWorker.DoWork += new DoWorkEventHandler(DoWork);
            backWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RunWorkerCompleted);
            backWorker.ProgressChanged += new ProgressChangedEventHandler(ProgressChanged);
            backWorker.WorkerReportsProgress = true;

            backWorker.RunWorkerAsync(new object[] { query, page_number });

        }

        private static void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Raised after DoWork returns, including after an exception was caught and shown, so
            // the handler then gets whatever was collected, possibly an empty list with the
            // previous paging values. Only the newest search reports.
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
            // Kept locally because searchFor can replace the static worker while this search runs.
            BackgroundWorker worker = backWorker;


            results.Clear();
            try
            {
                string url = "http://isbndb.com/api/books.xml?access_key=YOUR_ISBNDB_ACCESS_KEY&results=texts,details&index1=full&value1=";
                // Words are escaped and joined with '+', and a lone "&" is skipped. For the words
                // "red" and "fox" the URL ends in "value1=red+fox+" until the last '+' is cut.
                foreach (string word in query.Split(LibApp.seps))
                {
                    if ((word.Length > 0) && (!word.Equals("&")))
                    {
                        url += System.Uri.EscapeDataString(word) + "+";
                    }
                }
                url = url.Substring(0, url.Length - 1);
                url += "&page_number=" + pageNumber;

                WebClient client = new WebClient();
                // CloseInput closes the response stream along with the reader.
                XmlReader reader = XmlReader.Create(client.OpenRead(url), new XmlReaderSettings { CloseInput = true });
                reader.MoveToContent();
                reader.ReadToFollowing("BookList");

                // Paging comes from the BookList attributes, and a missing attribute makes
                // int.Parse throw into the catch below.
                int total_results = int.Parse(reader.GetAttribute("total_results"));
                int page_number = int.Parse(reader.GetAttribute("page_number"));
                int page_size = int.Parse(reader.GetAttribute("page_size"));

                // Page 2 of size 10 with 25 results gives 20 < 25, so Next is enabled. Page 3
                // gives 30 >= 25, so it is disabled.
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

                // These are saved only after all three parsed, so a failed request keeps the old
                // total and size.
                totalResults = total_results;
                pageSize = page_size;
                pageNumber = page_number;


                while (reader.ReadToFollowing("BookData"))
                {
                    DBResult tmp = new DBResult();
                    tmp.db = "ISBNDB";

                    // isbn and book_id come from the BookData attributes, and other attributes are
                    // ignored.
                    while (reader.MoveToNextAttribute())
                    {
                        if(reader.Name == "isbn")
                        {
                            tmp.isbn = reader.Value;
                        }
                        else if (reader.Name == "book_id")
                        {
                            tmp.isbndbid = reader.Value;
                        }
                    }
                    // Returns to the element, because ReadSubtree needs the reader on an element
                    // node, not an attribute.
                    reader.MoveToElement();

                    // Read subtrees, then add to list, notify changes
                    processBookData(reader.ReadSubtree(), tmp);
                    

                    results.Add(tmp);

                    // Reports the fixed value 10 per book, not a running percentage.
                    worker.ReportProgress(10);
                }


                reader.Close();





            }
            catch (System.Exception ex)
            {
                // The error is shown and swallowed, so completion still fires and the handler gets
                // the books read so far.
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "Error while connecting");
            }



        }

        /// <summary>
        /// The subtree reader only moves forward, so these elements are found only in this order,
        /// and one placed before an earlier one is passed over.
        /// </summary>
        private static void processBookData(XmlReader reader, DBResult res)
        {
            reader.ReadToFollowing("Title");
            res.title = reader.ReadString();

            reader.ReadToFollowing("TitleLong");
            res.titleLong = reader.ReadString();
            
            reader.ReadToFollowing("AuthorsText");
            res.authors = reader.ReadString();
            
            reader.ReadToFollowing("PublisherText");
            res.publisher = reader.ReadString();

            // physical_description is set only when a Details element is found.
            if (reader.ReadToFollowing("Details"))
            {
                processBookDetails(reader, res);
            }
            reader.ReadToFollowing("Summary");
            // ReadString already decodes entities once, and expandTags decodes a second level, so
            // raw "&amp;lt;b&amp;gt;" becomes "<b>".
            res.summary = AmazonSearcher.expandTags(reader.ReadString());
            

        }

        /// <summary>
        /// Only the physical_description_text attribute of Details is used.
        /// </summary>
        private static void processBookDetails(XmlReader reader, DBResult tmp)
        {
            while (reader.MoveToNextAttribute())
            {
                if (reader.Name == "physical_description_text")
                {
                    tmp.physical_description = reader.Value;
                }
            }
        }
    }
}
