/*
 * Drives the program's search, book-info, similar-books and cover lookups against the shared
 * CatalogueFixture, whose answers decide the page counts and hits checked here. Each test writes a
 * one-book library.xml in the working folder, opens a form, and reaches its private fields and
 * handlers through reflection. Results come back from workers through the Windows Forms
 * synchronization context, so every wait pumps the message loop in Wait instead of blocking.
 * Message boxes are caught by a timer and closed, so a test does not hang on one. The last test
 * stops the server and starts it again before it ends.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace eLibrary.Tests
{
    /// <summary>
    /// IClassFixture hands every test in this class the same CatalogueFixture instance, so a test
    /// that stops it must start it again.
    /// </summary>
    public class CatalogueTests : IClassFixture<CatalogueFixture>, IDisposable
    {
        private CatalogueFixture server;
        /// <summary>
        /// Holds the copied book files and is removed in Dispose after each test; library.xml and
        /// folders.dir are written to the working folder instead and are not removed here.
        /// </summary>
        private TempFolder dir = new TempFolder();

        public CatalogueTests(CatalogueFixture server)
        {
            this.server = server;
            // The searchers' workers report back to this thread, as they do to the program's window.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public void Dispose()
        {
            dir.Dispose();
        }

        /// <summary>A library.xml holding one book with this title, read back as the program does.</summary>
        private LibApp Library(string title)
        {
            // The book is data/notoc.pdf copied into the temporary folder under the title's name,
            // e.g. Programming.pdf, and library.xml lists it with empty metadata.
            string path = Path.Combine(dir.Path, title + ".pdf");
            File.Copy(Path.Combine(TempFolder.TestDir, "data", "notoc.pdf"), path);
            // Written by relative path, so it is the same file that MainWindow later starts on;
            // the book path goes into the XML as it is.
            File.WriteAllText("library.xml", "<library><ebook><path>" + path + "</path><metadata></metadata></ebook></library>");
            LibApp lib = new LibApp();
            Assert.True(lib.restoreLibrary("library.xml"));
            return lib;
        }

        /// <summary>
        /// Looks up a private instance field declared on the object's own runtime type; a wrong
        /// name makes GetField return null, and GetValue on it then throws NullReferenceException.
        /// </summary>
        private static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Checks done every 10 ms and runs Application.DoEvents between checks, so results posted
        /// by workers and timer ticks are handled on this thread; the test fails once 20 seconds
        /// have passed.
        /// </summary>
        private static void Wait(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 20000, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Calls the protected OnLinkClicked with the label's first link, which raises LinkClicked
        /// as a user's click would, without any mouse input.
        /// </summary>
        private static void Click(LinkLabel link)
        {
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        /// <summary>Runs action and returns the caption and text of the message box it leads to (shown
        /// on this thread or on a searcher's worker), closing it.</summary>
        private static string MessageBoxOf(Action action)
        {
            // Set only by the first tick that finds a box; later ticks return at once, so a second
            // box would stay open.
            string shown = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 50;
                // Ticks run only while this thread handles messages: inside the modal loop of a
                // box that action shows here, or inside Wait when a worker shows the box.
                timer.Tick += delegate
                {
                    // The box is found by the type name of its form among all open forms,
                    // whichever thread opened it; the result reads like "Error:
                    // System.ArgumentOutOfRangeException ...".
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null || shown != null)
                        return;
                    shown = box.Text + ": " + Get<string>(box, "msgbox_text");
                    // Invoke runs Close on the thread that owns the box, which may be a worker's
                    // thread rather than this one.
                    box.Invoke(new MethodInvoker(box.Close));
                };
                timer.Start();
                action();
                Wait(() => shown != null);
            }
            return shown;
        }

        /// <summary>Starts the main window on the working folder's library.xml and selects its book.</summary>
        private static MainForm MainWindow()
        {
            File.WriteAllText("folders.dir", "");
            MainForm main = new MainForm();
            main.Show();
            ListView view = Get<ListView>(main, "viewEbooks");
            // The list can fill after Show returns, so it is polled until it holds exactly the one
            // book of library.xml.
            Wait(() => view.Items.Count == 1);
            view.Items[0].Selected = true;
            return main;
        }

        /// <summary>
        /// Calls a private event handler directly, with a null sender and EventArgs.Empty.
        /// </summary>
        private static void Call(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Opens the search window on the book and waits for the first page.</summary>
        private static DBForm Search(Ebook book, int choice, string query)
        {
            DBForm form = new DBForm(book, choice);
            // The query is set before Show; null leaves the text box as the form filled it.
            if (query != null)
                Get<TextBox>(form, "txtQuery").Text = query;
            form.Show();
            return form;
        }

        /// <summary>
        /// The same paging, storing and lookup checks run once for each of the two search services.
        /// </summary>
        [Theory]
        [InlineData(DBChoiceForm.ISBNDB)]
        [InlineData(DBChoiceForm.AMAZON)]
        public void SearchPagesStoresTheHitAndLooksItUp(int choice)
        {
            LibApp lib = Library("Programming");
            Ebook book = lib.getLibrary()[0];
            using (DBForm form = Search(book, choice, null))
            {
                ListView list = Get<ListView>(form, "lstResults");
                LinkLabel next = Get<LinkLabel>(form, "lnkNext");
                LinkLabel previous = Get<LinkLabel>(form, "lnkPrevious");
                Label page = Get<Label>(form, "lblPage");
                // The fixture's answer is expected to fill two pages: ten hits on the first, one
                // to nine on the second.
                Wait(() => page.Text.StartsWith("Page 1 of 2"));
                Assert.Equal(10, list.Items.Count);
                Assert.True(next.Enabled);
                Assert.False(previous.Enabled);

                Click(next);
                Wait(() => page.Text.StartsWith("Page 2 of 2"));
                Assert.InRange(list.Items.Count, 1, 9);
                Assert.False(next.Enabled);
                Assert.True(previous.Enabled);

                // A search started while another still runs replaces it: only its page is listed.
                MethodInfo search = typeof(DBForm).GetMethod("search", BindingFlags.NonPublic | BindingFlags.Instance);
                search.Invoke(form, new object[] { 1 });
                search.Invoke(form, new object[] { 2 });
                Wait(() => page.Text.StartsWith("Page 2 of 2"));
                // Half a second more of message pumping gives a late answer to search(1) time to
                // arrive, so the check below would see it if it overwrote page 2.
                Stopwatch settle = Stopwatch.StartNew();
                Wait(() => settle.ElapsedMilliseconds > 500);
                Assert.StartsWith("Page 2 of 2", page.Text);
                Assert.InRange(list.Items.Count, 1, 9);

                Click(previous);
                Wait(() => page.Text.StartsWith("Page 1 of 2"));
                list.Items[0].Selected = true;
                Get<Button>(form, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // OK is expected to store the selected item's Tag itself, the same DBResult
                // object, as the book's database info.
                Assert.Same(list.Items[0].Tag, book.getMetadata().getDBInfo());
            }
            DBResult hit = book.getMetadata().getDBInfo();
            // Every listed field of the chosen hit must be non-empty; a single "" among them fails
            // the check.
            Assert.DoesNotContain("", new[] { hit.title, hit.authors, hit.publisher, hit.isbn, hit.summary, hit.physical_description });

            // Saved, read back by the main window at its start, and given a cover there.
            Assert.True(lib.saveToXML("library.xml"));
            using (MainForm main = MainWindow())
            {
                // The main window's books come from Program.appData, not from lib, so the stored
                // hit is compared field by field with the one chosen.
                book = Program.appData.getLibrary()[0];
                DBResult stored = book.getMetadata().getDBInfo();
                Assert.Equal(new[] { hit.db, hit.isbn, hit.title, hit.authors, hit.summary },
                    new[] { stored.db, stored.isbn, stored.title, stored.authors, stored.summary });
                // Cleared so that the wait below sees only a URL written by the cover lookup.
                stored.imageURL = "";
                Call(main, "retrieveBookCoverFromInternetToolStripMenuItem_Click");
                Get<ListView>(main, "viewEbooks").SelectedItems.Clear();   // before the answer comes
                // The lookup must still update the book it started for, even though nothing is
                // selected by the time its answer arrives.
                Wait(() => stored.imageURL.Length > 0);
                Assert.NotEmpty(new WebClient().DownloadData(stored.imageURL));
            }

            using (BooKInfoForm info = new BooKInfoForm(book))
            {
                info.Show();
                TextBox text = Get<TextBox>(info, "txtInfo");
                // The text is filled only once the lookup answers, so the wait is for its "Title:
                // " line; each line ends in "\r\n".
                Wait(() => text.Text.Contains("Title: "));
                Assert.Contains("ISBN: " + hit.isbn + "\r\n", text.Text);
                Assert.Contains("Title: " + hit.title + "\r\n", text.Text);
            }
            using (SimiliarBookForm similar = new SimiliarBookForm(book))
            {
                similar.Show();
                Label status = Get<Label>(similar, "lblStatus");
                Wait(() => status.Text.EndsWith("found."));
                ListView list = Get<ListView>(similar, "lstBooks");
                Assert.NotEmpty(list.Items);
                // The fourth column is compared with the hit's ISBN: the book itself must not be
                // listed among the books similar to it.
                Assert.DoesNotContain(hit.isbn, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
            }
        }

        [Fact]
        public void EmptyQueryFindsNothingOnIsbndbAndFailsOnAmazon()
        {
            Ebook book = Library("Programming").getLibrary()[0];
            // A query of " - " gets an answer with no hits, so the form ends on "No book found"
            // with an empty list.
            using (DBForm form = Search(book, DBChoiceForm.ISBNDB, " - "))
            {
                Wait(() => Get<Label>(form, "lblPage").Text == "No book found");
                Assert.Empty(Get<ListView>(form, "lstResults").Items);
            }
            DBForm amazon = null;
            // With an empty query, Amazon leads instead to an error box whose text begins with the
            // exception type; the form is assigned inside the action so it can be disposed once
            // the box is closed.
            Assert.StartsWith("Error: System.ArgumentOutOfRangeException", MessageBoxOf(() => amazon = Search(book, DBChoiceForm.AMAZON, "")));
            using (DBForm form = amazon)
            {
                Wait(() => Get<Label>(form, "lblPage").Text == "No book found");
            }
        }

        [Fact]
        public void ServerDownShowsTheErrors()
        {
            LibApp lib = Library("Programming");
            Ebook book = lib.getLibrary()[0];
            // Once the server is stopped, every request fails to connect, and each window reports
            // that in its own wording, checked below.
            server.Dispose();
            try
            {
                DBForm isbndb = null;
                Assert.StartsWith("Error while connecting: System.Net.WebException",
                    MessageBoxOf(() => isbndb = Search(book, DBChoiceForm.ISBNDB, null)));
                using (DBForm form = isbndb)
                {
                    Wait(() => Get<Label>(form, "lblPage").Text == "No book found");
                }

                DBResult res = new DBResult();
                // Gives the info window an ISBN to look up, and that lookup must fail while the
                // server is down.
                res.isbn = "0000000000";
                book.getMetadata().setDBInfo(res);
                using (BooKInfoForm info = new BooKInfoForm(book))
                {
                    info.Show();
                    Wait(() => Get<TextBox>(info, "txtInfo").Text.StartsWith("Unable to reach the server"));
                }
                Assert.True(lib.saveToXML("library.xml"));
                using (MainForm main = MainWindow())
                {
                    Assert.StartsWith("Error: Unable to reach the server",
                        MessageBoxOf(() => Call(main, "retrieveBookCoverFromInternetToolStripMenuItem_Click")));
                }
            }
            finally
            {
                // Runs even when an assertion above fails, so the other tests sharing the fixture
                // find the server running again.
                server.Start("1.0.0.0");
            }
        }
    }
}
