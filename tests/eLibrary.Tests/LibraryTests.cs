/*
 * Tests the eBook library and its main window by driving real forms in the test process. The
 * library sits in Program.appData, and NewLibrary swaps in a fresh one before each run. The tests
 * write folders.dir and library.xml with relative paths, then either start MainForm on them (as
 * StartMainForm, StartWithBooks and StartAndScan do) or call LibApp directly. Private controls and
 * handlers are reached by reflection through Field and Call. Modal dialogs are answered by
 * Answer's timer, which clicks their buttons while the dialog's own message loop runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace eLibrary.Tests
{
    /// <summary>
    /// The library and the main window: scan, views, quick search, remove, clear, statistics,
    /// save, export, import and the restore at the next start.
    /// </summary>
    public class LibraryTests
    {
        static string Data(string name)
        {
            // Resolves a sample file shipped in the "data" folder under TempFolder.TestDir, such
            // as the toc.pdf and toc.chm copied by MakeBooks.
            return Path.Combine(TempFolder.TestDir, "data", name);
        }

        /// <summary>
        /// A folder of books in the working folder: two PDF (one in a subfolder), one CHM and a text file.
        /// </summary>
        static string MakeBooks(string root)
        {
            // The subfolder checks that scanning recurses. The second PDF holds only the 8-byte
            // header "%PDF-1.4", which is why its size shows as "8 o". notes.txt checks that files
            // of other types are left out.
            string books = Path.Combine(root, "books");
            Directory.CreateDirectory(Path.Combine(books, "sub"));
            File.Copy(Data("toc.pdf"), Path.Combine(books, "Learning C Sharp.pdf"));
            File.WriteAllText(Path.Combine(books, "sub", "Advanced C Programming.pdf"), "%PDF-1.4");
            File.Copy(Data("toc.chm"), Path.Combine(books, "Windows Forms Guide.chm"));
            File.WriteAllText(Path.Combine(books, "notes.txt"), "not a book");
            return books;
        }

        static LibApp NewLibrary(string folder)
        {
            // Replaces the shared library that every form reads, so no books, folders or index
            // carry over from an earlier test.
            Program.appData = new LibApp();
            if (folder != null)
                Program.appData.getDirectories().Add(folder);
            return Program.appData;
        }

        static T Field<T>(object o, string name)
        {
            // Looks up public and non-public instance fields, so a field that has been renamed
            // makes GetField return null and the test fails with a NullReferenceException rather
            // than a clear message.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        static void Call(object o, string name)
        {
            // Invokes a private event handler with a null sender and EventArgs.Empty, as a click
            // would. Only non-public instance methods are searched.
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Clicks the button named button in every dialog titled title that opens, first calling
        /// before on it; counts the dialogs answered.
        /// </summary>
        class Answer : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer ticks on the thread that created it whenever a message loop
            /// pumps. A modal dialog's ShowDialog runs such a loop, so the tick fires while Call is
            /// still blocked inside the handler that opened the dialog.
            /// </summary>
            private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            /// <summary>
            /// Incremented just before each click, so tests can check how many matching dialogs
            /// appeared, e.g. the two warnings of a first start.
            /// </summary>
            public int Count;

            public Answer(string title, string button, Action<Form> before = null)
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    // Copies OpenForms before looping because clicking a dialog's button closes
                    // it, which would change the collection during enumeration.
                    foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                    {
                        if (f.Text != title || !f.Visible)
                            continue;
                        foreach (Control c in f.Controls)
                        {
                            // Removes the mnemonic ampersand so "&OK" matches "OK". Only the
                            // dialog's direct child controls are searched, so a button inside a
                            // panel is not found.
                            if (c is Button && c.Text.Replace("&", "") == button)
                            {
                                // Runs before the click so the callback can set controls, such as
                                // ticking the delete-file box, while the dialog is still open.
                                if (before != null)
                                    before(f);
                                Count++;
                                ((Button)c).PerformClick();
                                break;
                            }
                        }
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
            }
        }

        /// <summary>
        /// Starts the main window as Program.Main does, without blocking: the constructor (splash,
        /// restore) and then MainForm_Load.
        /// </summary>
        static MainForm StartMainForm()
        {
            // Gives this thread a Windows Forms synchronization context so that BackgroundWorker
            // progress and completion events are posted back here and run during DoEvents.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            MainForm f = new MainForm();
            f.Show();
            // Pumps pending messages once so the Load handler has run before the test looks at the
            // window.
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Starts the main window on a saved library of the scanned books folder.
        /// </summary>
        static MainForm StartWithBooks(string books)
        {
            // Scans directly through LibApp without a handler and saves both folders.dir and
            // library.xml, so the new window starts from an already-restored library instead of
            // scanning itself.
            NewLibrary(books).scanCollection(null);
            File.WriteAllText("folders.dir", books);
            Program.appData.saveToXML("library.xml");
            return StartMainForm();
        }

        static List<string[]> Rows(MainForm f)
        {
            List<string[]> rows = new List<string[]>();
            foreach (ListViewItem item in Field<ListView>(f, "viewEbooks").Items)
            {
                // Takes the first four columns: title, type, size text and path, in the order the
                // assertions compare them.
                rows.Add(new string[] { item.SubItems[0].Text, item.SubItems[1].Text, item.SubItems[2].Text, item.SubItems[3].Text });
            }
            // Sorts by title so the assertions do not depend on the list view's current sort or
            // group order.
            rows.Sort((a, b) => a[0].CompareTo(b[0]));
            return rows;
        }

        static void Scan(MainForm f)
        {
            // Starts the scan from the menu handler, which runs on the collectionScanner worker
            // and shows progFrm.
            Call(f, "scanCollectionMenu_Click");
            BackgroundWorker worker = Field<BackgroundWorker>(f, "collectionScanner");
            DateTime end = DateTime.Now.AddSeconds(20);
            // Waits until both the worker has finished and the progress window has closed, pumping
            // messages so their completion events are delivered. It gives up after 20 seconds, and
            // the assertions that follow then report the failure.
            while ((worker.IsBusy || f.progFrm.Visible) && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Starts the main window on an empty library whose one folder is books, and scans it from the menu.
        /// </summary>
        static MainForm StartAndScan(string books)
        {
            File.WriteAllLines("folders.dir", new string[] { books });
            // An empty library file makes the restore at start-up load no books, so every row
            // comes from the menu scan.
            File.WriteAllText("library.xml", "<library></library>");
            NewLibrary(null);
            MainForm f = StartMainForm();
            Scan(f);
            return f;
        }

        [Fact]
        public void FirstStartWarnsTwiceThenShowsTheEmptyWindow()
        {
            // The fresh folder has neither folders.dir nor library.xml, and each missing file
            // brings up one "Missing Settings File" box.
            using (new TempFolder())
            using (Answer warnings = new Answer("Missing Settings File", "OK"))
            {
                NewLibrary(null);
                MainForm f = StartMainForm();
                Assert.Equal(2, warnings.Count);
                Assert.Empty(Rows(f));
                // The splash screen shown by the constructor must be closed once the window is up.
                foreach (Form open in Application.OpenForms)
                    Assert.False(open is SplashForm);
                f.Dispose();
            }
        }

        [Fact]
        public void ScanFromTheMainWindowListsEachBookOnce()
        {
            using (TempFolder dir = new TempFolder())
            {
                string books = MakeBooks(dir.Path);
                MainForm f = StartAndScan(books);
                // A second scan of the same folder must not add duplicates: three rows remain
                // after two scans.
                Scan(f);

                List<string[]> rows = Rows(f);
                Assert.Equal(3, rows.Count);
                Assert.Equal(new string[] { "Advanced C Programming", "PDF", "8 o", Path.Combine(books, "sub", "Advanced C Programming.pdf") }, rows[0]);
                // The expected size text comes from humanReadable on the sample's real length, so
                // the test does not depend on the sample file's size.
                Assert.Equal(new string[] { "Learning C Sharp", "PDF", MainForm.humanReadable(new FileInfo(Data("toc.pdf")).Length), Path.Combine(books, "Learning C Sharp.pdf") }, rows[1]);
                Assert.Equal("CHM", rows[2][1]);
                Assert.Equal(100, Field<ProgressBar>(f.progFrm, "progress").Value);
                // The autocomplete source holds index words in lower case: "programming" comes
                // from the title "Advanced C Programming".
                Assert.Contains("programming", Field<TextBox>(f, "txtQuickSearch").AutoCompleteCustomSource.Cast());

                // views: the tree's type nodes and the View menu's filters
                TreeView tree = Field<TreeView>(f, "optionTree");
                // Selecting a type node filters the list down to that type (1 CHM), and the View
                // menu's PDF item shows the 2 PDFs.
                tree.SelectedNode = tree.Nodes.Find("nodeCHM", true)[0];
                Assert.Single(Rows(f));
                Call(f, "pDFToolStripMenuItem_Click");
                Assert.Equal(2, Rows(f).Count);
                tree.SelectedNode = tree.Nodes.Find("nodeTile", true)[0];
                Assert.Equal(View.Tile, Field<ListView>(f, "viewEbooks").View);
                f.Dispose();
            }
        }

        [Fact]
        public void SizeColumnSortsByTheRealSizeWithBytesBelowKilobytes()
        {
            List<ListViewItem> items = new List<ListViewItem>();
            // Mixed sizes whose text order differs from their numeric order. As text, "1.50 Ko"
            // would sort before "12 o", so the expected order proves that the comparer parses the
            // unit. 1536 bytes becomes 1536 / 1024 = "1.50 Ko", 2000 bytes becomes about 1.953 =
            // "1.95 Ko", and 3145728 bytes becomes 3 × 1024² = "3.00 Mo".
            foreach (long size in new long[] { 845, 1536, 373, 3145728, 2000, 12 })
                items.Add(new ListViewItem(new string[] { "", "", MainForm.humanReadable(size) }));
            List<string> order = new List<string>();

            items.Sort(new ListViewItemComparer(2, true).Compare);
            items.ForEach(i => order.Add(i.SubItems[2].Text));
            Assert.Equal("12 o; 373 o; 845 o; 1.50 Ko; 1.95 Ko; 3.00 Mo", string.Join("; ", order));
            // Passing false reverses the order: the largest size first and the smallest last.
            items.Sort(new ListViewItemComparer(2, false).Compare);
            Assert.Equal("3.00 Mo", items[0].SubItems[2].Text);
            Assert.Equal("12 o", items[5].SubItems[2].Text);
        }

        [Fact]
        public void QuickSearchListsTheBooksHavingEveryWord()
        {
            using (TempFolder dir = new TempFolder())
            {
                MainForm f = StartWithBooks(MakeBooks(dir.Path));
                TextBox search = Field<TextBox>(f, "txtQuickSearch");

                // Matching ignores case and treats each word as a prefix that every listed title
                // must contain: "PROG c" keeps only "Advanced C Programming", and "c" also matches
                // "Learning C Sharp". "sharp guide" matches nothing because no single book has
                // both words, and empty text restores all three.
                search.Text = "PROG c";
                Assert.Equal("Advanced C Programming", Rows(f)[0][0]);
                Assert.Single(Rows(f));
                search.Text = "c";
                Assert.Equal(2, Rows(f).Count);
                search.Text = "sharp guide";
                Assert.Empty(Rows(f));
                search.Text = "";
                Assert.Equal(3, Rows(f).Count);
                f.Dispose();
            }
        }

        [Fact]
        public void RemoveTakesTheBookOutAndDeletesItsFileWhenTicked()
        {
            using (TempFolder dir = new TempFolder())
            {
                string books = MakeBooks(dir.Path);
                MainForm f = StartWithBooks(books);
                ListView list = Field<ListView>(f, "viewEbooks");
                string sharp = Path.Combine(books, "Learning C Sharp.pdf");
                string guide = Path.Combine(books, "Windows Forms Guide.chm");

                list.FindItemWithText("Learning C Sharp").Selected = true;
                // Ticks "delete from file" before OK, so this removal must also delete the PDF
                // from disk.
                using (new Answer("Remove eBook", "OK", d => ((frmEbookRemove)d).deleteFromFile.Checked = true))
                    Call(f, "btnDeleteBook_Click");
                Assert.False(File.Exists(sharp));

                list.FindItemWithText("Windows Forms Guide").Selected = true;
                // With the box left unticked, the book leaves the library but its file stays.
                using (new Answer("Remove eBook", "OK"))
                    Call(f, "btnDeleteBook_Click");
                Assert.True(File.Exists(guide));

                Assert.Single(Rows(f));
                Assert.Null(Program.appData.getEbookFromPath(sharp));
                // The removed book's words leave the index.
                Assert.False(Program.appData.inverted_index.ContainsKey("sharp"));
                // the index points at the books' new places
                Assert.Equal("Advanced C Programming", Program.appData.getLibrary()[Program.appData.inverted_index["advanced"][0]].getTitle());
                f.Dispose();
            }
        }

        [Fact]
        public void ClearEmptiesTheLibraryAndItsIndex()
        {
            using (TempFolder dir = new TempFolder())
            {
                MainForm f = StartWithBooks(MakeBooks(dir.Path));
                // Clearing asks for confirmation in a "Warning" box, and it is answered "Yes"
                // exactly once.
                using (Answer yes = new Answer("Warning", "Yes"))
                {
                    Call(f, "clearLibraryToolStripMenuItem_Click");
                    Assert.Equal(1, yes.Count);
                }
                Assert.Empty(Rows(f));
                Assert.Equal(0, Program.appData.getEbooksCount());
                Assert.Empty(Program.appData.inverted_index);
                f.Dispose();
            }
        }

        [Fact]
        public void StatisticsCountTheBooks()
        {
            using (TempFolder dir = new TempFolder())
            {
                LibApp lib = NewLibrary(MakeBooks(dir.Path));
                lib.scanCollection(null);
                // Gives one book catalogue data, so the "catalogue data" line must count 1.
                lib.getLibrary()[0].getMetadata().setDBInfo(new DBResult());
                long size = 0;
                foreach (Ebook e in lib.getLibrary())
                    size += e.getSize();

                // Builds the statistics window against Program.appData and reads its text straight
                // after construction, without showing the form.
                string text = Field<Label>(new frmStatistics(), "lblStats").Text;
                Assert.Contains("eBooks : 3", text);
                Assert.Contains("PDF eBooks : 2", text);
                Assert.Contains("CHM eBooks : 1", text);
                Assert.Contains("Total size : " + MainForm.humanReadable(size), text);
                Assert.Contains("catalogue data : 1", text);
            }
        }

        [Fact]
        public void ClosingSavesAndTheNextStartRestoresBooksFoldersAndCatalogueData()
        {
            using (TempFolder dir = new TempFolder())
            {
                string books = MakeBooks(dir.Path);
                MainForm f = StartAndScan(books);
                DBResult res = new DBResult();
                // The ampersand and angle brackets must come back unchanged from the save at close
                // and the restore at start.
                res.title = "Learning C#"; res.titleLong = "Learning C# & .NET"; res.authors = "A. <Author>";
                res.publisher = "Pub"; res.physical_description = "300 p."; res.isbn = "0596102097";
                res.isbndbid = "learning_csharp"; res.summary = "About C#"; res.imageURL = "http://img.example/1.jpg"; res.db = "ISBNDB";
                Program.appData.getEbookFromPath(Path.Combine(books, "Learning C Sharp.pdf")).getMetadata().setDBInfo(res);
                // Closing the window writes the library and the folders, which the next start
                // reads back.
                f.Close();

                // A fresh library proves that the books, folders and catalogue data come from the
                // saved files rather than from memory.
                NewLibrary(null);
                f = StartMainForm();
                Assert.Equal(3, Rows(f).Count);
                Assert.Equal(new string[] { books }, Program.appData.getDirectories().ToArray());
                DBResult back = Program.appData.getEbookFromPath(Path.Combine(books, "Learning C Sharp.pdf")).getMetadata().getDBInfo();
                Assert.Equal(new string[] { res.title, res.titleLong, res.authors, res.publisher, res.physical_description, res.isbn, res.isbndbid, res.summary, res.imageURL, res.db },
                    new string[] { back.title, back.titleLong, back.authors, back.publisher, back.physical_description, back.isbn, back.isbndbid, back.summary, back.imageURL, back.db });
                // Books that were given no catalogue data come back with null, not an empty
                // result.
                Assert.Null(Program.appData.getEbookFromPath(Path.Combine(books, "Windows Forms Guide.chm")).getMetadata().getDBInfo());
                f.Dispose();
            }
        }

        [Fact]
        public void ExportThenImportAddsOnlyTheMissingBooks()
        {
            using (TempFolder dir = new TempFolder())
            {
                string books = MakeBooks(dir.Path);
                LibApp lib = NewLibrary(books);
                lib.scanCollection(null);
                lib.getLibrary()[0].getMetadata().setDBInfo(new DBResult());
                Assert.True(lib.exportLibrary("export.xml"));

                // Removes one book so that importing the export has exactly one missing book to
                // add back.
                lib.removeEbook(lib.getLibrary()[1].getFilename());
                Assert.True(lib.importLibrary("export.xml"));
                // The import adds only the removed book, giving 3 and not 5. A single "sharp"
                // entry shows the index gained no duplicate.
                Assert.Equal(3, lib.getEbooksCount());
                Assert.True(lib.getLibrary()[0].getMetadata().hasDBInfo());
                Assert.Single(lib.inverted_index["sharp"]);

                lib.clearLibrary();
                // Importing into an empty library brings all three books back. A file that does
                // not exist makes importLibrary return false.
                Assert.True(lib.importLibrary("export.xml"));
                Assert.Equal(3, lib.getEbooksCount());
                Assert.False(lib.importLibrary("missing.xml"));
            }
        }

        [Fact]
        public void RestoreSkipsBooksWhoseFilesAreGone()
        {
            using (TempFolder dir = new TempFolder())
            {
                string books = MakeBooks(dir.Path);
                LibApp lib = NewLibrary(books);
                lib.scanCollection(null);
                lib.saveToXML("library.xml");
                // The saved library still lists this book, but the restore must drop it because
                // its file no longer exists.
                File.Delete(Path.Combine(books, "Learning C Sharp.pdf"));

                Assert.True(lib.restoreLibrary("library.xml"));
                Assert.Equal(2, lib.getEbooksCount());
                Assert.False(lib.inverted_index.ContainsKey("sharp"));
                Assert.False(NewLibrary(null).restoreLibrary("none.xml"));
                // Both restores return false when their file does not exist.
                Assert.False(Program.appData.restoreDirectories("none.dir"));
            }
        }

        /// <summary>
        /// Records every reported percentage and asks the scan to go on while fewer than Limit
        /// books have been reported.
        /// </summary>
        class StopAfter : ScanHandler
        {
            public List<float> Percents = new List<float>();
            public int Limit;

            public bool ebookAdded(float percent, string filename)
            {
                Percents.Add(percent);
                // Returning false on the Limit-th report stops the scan after that book, so Limit
                // 1 leaves one book in the library.
                return Percents.Count < Limit;
            }
        }

        [Fact]
        public void ScanReportsEachBookWithItsShareAndStopsWhenTold()
        {
            using (TempFolder dir = new TempFolder())
            {
                LibApp lib = NewLibrary(MakeBooks(dir.Path));
                // A folder that does not exist is skipped without an error and adds nothing to the
                // count.
                lib.getDirectories().Add(Path.Combine(dir.Path, "gone"));
                StopAfter all = new StopAfter { Limit = 10 };
                lib.scanCollection(all);
                Assert.Equal(3, all.Percents.Count);
                // Each book reports its cumulative share, so the third and last of three reaches
                // 100.
                Assert.Equal(100f, all.Percents[2]);

                lib.clearLibrary();
                StopAfter one = new StopAfter { Limit = 1 };
                lib.scanCollection(one);
                Assert.Equal(1, lib.getEbooksCount());
            }
        }

        [Fact]
        public void FolderWindowListsAndRemovesTheSelectedFolders()
        {
            using (new TempFolder())
            {
                LibApp lib = NewLibrary("/a");
                lib.getDirectories().Add("/b");
                lib.getDirectories().Add("/c");
                FolderMgmtForm f = new FolderMgmtForm();
                ListBox list = Field<ListBox>(f, "lstFolders");
                Assert.Equal(3, list.Items.Count);
                // Selecting indices 0 and 2 ("/a" and "/c") and removing them leaves only "/b", in
                // both the library and the list box.
                list.SetSelected(0, true);
                list.SetSelected(2, true);
                Call(f, "btnRemove_Click");
                Assert.Equal(new string[] { "/b" }, lib.getDirectories().ToArray());
                Assert.Single(list.Items);

                // backupDirectories and restoreDirectories round-trip the folder list through
                // folders.dir.
                Assert.True(lib.backupDirectories("folders.dir"));
                Assert.True(NewLibrary(null).restoreDirectories("folders.dir"));
                Assert.Equal(new string[] { "/b" }, Program.appData.getDirectories().ToArray());
                f.Dispose();
            }
        }
    }

    static class FormsExtensions
    {
        /// <summary>
        /// Turns the non-generic Windows Forms collections into typed sequences, so this file can
        /// loop over a copy of OpenForms and search the autocomplete words without System.Linq.
        /// </summary>
        public static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms)
                yield return f;
        }

        public static IEnumerable<string> Cast(this AutoCompleteStringCollection words)
        {
            foreach (string w in words)
                yield return w;
        }
    }
}
