/*
 * Checks how tables of contents are read from PDF and CHM files: directly through readToc, and
 * through the main window, where selecting a book starts the read. readToc returns whether
 * contents were found. getMetadata().getToc() then holds nested toc, tocItem and topic elements
 * with XML escaping, or an empty string when none were found. Damaged files must give false rather
 * than throw.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace eLibrary.Tests
{
    public class TocTests
    {
        static string Data(string name)
        {
            // Test data files live in the "data" folder under TempFolder.TestDir.
            return Path.Combine(TempFolder.TestDir, "data", name);
        }

        /// <summary>
        /// Selecting a book in the main window reads its contents: a CHM's at once, a PDF's on the
        /// background worker while the scanning window is shown.
        /// </summary>
        [Fact]
        public void SelectingABookInTheMainWindowFillsItsContents()
        {
            using (TempFolder dir = new TempFolder())
            {
                File.Copy(Data("toc.pdf"), "a.pdf");
                File.Copy(Data("toc.chm"), "b.chm");
                File.Copy(Data("notoc.pdf"), "c.pdf");
                // folders.dir names the temporary folder as the one to scan. The scanned library
                // is saved to library.xml before the main window is created.
                File.WriteAllText("folders.dir", dir.Path);
                Program.appData = new LibApp();
                Program.appData.restoreDirectories("folders.dir");
                Program.appData.scanCollection(null);
                Program.appData.saveToXML("library.xml");
                // With this context installed, the background worker's completion events are
                // posted back to this thread and run during DoEvents.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                MainForm f = new MainForm();
                f.Show();
                // Both fields are private to MainForm and are read by reflection.
                ListView list = (ListView)typeof(MainForm).GetField("viewEbooks", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                BackgroundWorker worker = (BackgroundWorker)typeof(MainForm).GetField("tocBgWorker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                foreach (ListViewItem item in list.Items)
                {
                    // Clearing first makes each item the only selection, so each book starts its
                    // own read.
                    list.SelectedItems.Clear();
                    item.Selected = true;
                    DateTime end = DateTime.Now.AddSeconds(20);
                    // Waits until the worker is idle and the book has contents, at most 20 s.
                    // SubItems[3] holds the book's path. For c.pdf, which has no contents, the
                    // loop simply runs to the deadline without failing.
                    while ((worker.IsBusy || !Program.appData.getEbookFromPath(item.SubItems[3].Text).getMetadata().hasToc()) && DateTime.Now < end)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                }
                // The PDF is read on the worker and the CHM at once, yet both must end up with the
                // nested topics.
                Assert.Contains("<topic>Section 1.2</topic>", Program.appData.getEbookFromPath(Path.Combine(dir.Path, "a.pdf")).getMetadata().getToc());
                Assert.Contains("<topic>Section 1.2</topic>", Program.appData.getEbookFromPath(Path.Combine(dir.Path, "b.chm")).getMetadata().getToc());
                // A PDF with no outline keeps an empty contents string.
                Assert.Equal("", Program.appData.getEbookFromPath(Path.Combine(dir.Path, "c.pdf")).getMetadata().getToc());
                f.Dispose();
            }
        }

        [Fact]
        public void PdfOutlineIsReadNestedInOrder()
        {
            PDFEbook book = new PDFEbook(Data("toc.pdf"));
            Assert.True(book.readToc(null));
            // Each top-level outline entry of the PDF is written as its own toc element, so two
            // toc elements appear one after the other. "&" and "<>" in titles are escaped.
            Assert.Equal("<toc><tocItem><topic>Chapter 1</topic><toc><tocItem><topic>Section 1.1</topic></tocItem>" +
                "<tocItem><topic>Section 1.2</topic></tocItem></toc></tocItem></toc>" +
                "<toc><tocItem><topic>Q&amp;A &lt;Two&gt;</topic></tocItem></toc>", book.getMetadata().getToc());
        }

        [Fact]
        public void ChmContentsAreReadNestedInOrder()
        {
            CHMEbook book = new CHMEbook(Data("toc.chm"));
            Assert.True(book.readToc(null));
            // Unlike the PDF, the CHM's two top-level entries share one toc element.
            Assert.Equal("<toc><tocItem><topic>Chapter 1</topic><toc><tocItem><topic>Section 1.1</topic></tocItem>" +
                "<tocItem><topic>Section 1.2</topic></tocItem></toc></tocItem>" +
                "<tocItem><topic>Q&amp;A &lt;Two&gt;</topic></tocItem></toc>", book.getMetadata().getToc());
        }

        [Fact]
        public void BookWithoutContentsGetsAnEmptyOne()
        {
            PDFEbook book = new PDFEbook(Data("notoc.pdf"));
            // No outline gives false and leaves the contents empty rather than null.
            Assert.False(book.readToc(null));
            Assert.Equal("", book.getMetadata().getToc());
        }

        [Fact]
        public void DamagedFilesDoNotThrow()
        {
            using (TempFolder dir = new TempFolder())
            {
                File.WriteAllText("bad.pdf", "not a pdf");
                File.WriteAllText("bad.chm", "not a chm");
                PDFEbook pdf = new PDFEbook(Path.Combine(dir.Path, "bad.pdf"));
                CHMEbook chm = new CHMEbook(Path.Combine(dir.Path, "bad.chm"));
                // Both readers report false on garbage input. The PDF leaves its contents empty
                // and the CHM reports no contents.
                Assert.False(pdf.readToc(null));
                Assert.Equal("", pdf.getMetadata().getToc());
                Assert.False(chm.readToc(null));
                Assert.False(chm.getMetadata().hasToc());
            }
        }
    }
}
