/*
 * Gives the form tests a base class, FormTestBase, that answers the modal message boxes and file
 * dialogs the forms open. It does this with a WinForms timer whose ticks run while a modal loop or
 * WaitFor pumps messages. Each test sets Answer or FilesToPick before the action that opens a
 * dialog, then reads Messages afterwards. WizardTests drive frmBulkAddBooks and frmImportBookInfo
 * by calling their private handlers and wizard steps through Field and Call, waiting with WaitFor
 * for background fetches. The results are then checked in books.db through LibraryDal and in the
 * thumbs folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataObjects;
using eLibrary.Book_Modules;
using eLibrary.Data_Modules;
using Xunit;

namespace eLibrary.Tests
{
    /// <summary>
    /// Shared setup of the tests that drive the book forms: a fresh working folder with its own
    /// books.db, a UI synchronization context for the background workers, and a timer that answers
    /// the message boxes (clicking Answer) and the file dialog PickDialog (picking FilesToPick) that the forms
    /// open, remembering each message box's text in Messages.
    /// </summary>
    public abstract class FormTestBase : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder and
        /// database and Dispose runs after it.
        /// </summary>
        protected TempFolder folder = new TempFolder();
        protected LibraryDal dal;
        /// <summary>
        /// Text of the message-box button to click. If no button has this text, the first button is
        /// clicked.
        /// </summary>
        protected string Answer = "OK";
        /// <summary>
        /// Consumed by one answer, then set to null so the same dialog is not filled twice.
        /// </summary>
        protected string[] FilesToPick;
        protected FileDialog PickDialog;
        protected List<string> Messages = new List<string>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread only while messages are pumped. A modal dialog's
        /// own loop pumps them, so the answer arrives while the form code is blocked in ShowDialog.
        /// </summary>
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Field initializers run before the constructor, so this records the forms that were open
        /// before the test; Dispose closes only the newer ones.
        /// </summary>
        private Form[] formsBefore = Application.OpenForms.Cast<Form>().ToArray();

        protected FormTestBase()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            dal = new LibraryDal();
            timer.Interval = 100;
            timer.Tick += delegate { AnswerDialogs(); };
            timer.Start();
        }

        private void AnswerDialogs()
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Dialogs are matched by the type names of the WinForms implementation's own
                // message-box and file-dialog forms, and their private fields are reached through
                // Field.
                if (dialog.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)Field(dialog, "msgbox_text"));
                    Button button = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text == Answer) ?? dialog.Controls.OfType<Button>().First();
                    button.PerformClick();
                }
                else if (dialog.GetType().Name == "DialogForm" && FilesToPick != null && PickDialog != null)
                {
                    ((ComboBox)Field(PickDialog, "fileNameComboBox")).Text = string.Join(" ", FilesToPick.Select(f => "\"" + f + "\"").ToArray());
                    FilesToPick = null;
                    ((Button)Field(PickDialog, "openSaveButton")).PerformClick();
                }
            }
        }

        public static object Field(object o, string name)
        {
            // Walks up the base types because GetField does not return private fields declared in
            // a base class.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>Pumps the UI until the condition holds (at most 30 s).</summary>
        public static void WaitFor(Func<bool> condition)
        {
            // The condition is tested before each pump. Once 30 s pass without it holding, the
            // assertion fails with "timed out".
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>A book file of the working folder, with some content.</summary>
        protected string MakeFile(string name)
        {
            string path = Path.Combine(folder.Path, name);
            // Each file's text is its own name, so no two files with different names have the same
            // content, and none is empty.
            File.WriteAllText(path, name);
            return path;
        }

        protected DbBook AddBook(string isbn, string title, params string[] files)
        {
            DbBook book = new DbBook();
            book.ISBN = isbn;
            book.Title = title;
            // Every added book gets these two authors, which a later test relies on when it counts
            // AuthorsList.
            book.Authors = "Ann Author, Bob Writer";
            book.Publication = "Some House";
            foreach (string f in files)
                book.Paths.Add(new DbPath { File = f });
            // The book is stored at once, so the forms find it in books.db.
            dal.InsertNewBook(book);
            return book;
        }

        public virtual void Dispose()
        {
            // The timer stops first so no tick runs against forms that are being disposed. The
            // working folder is removed last.
            timer.Stop();
            foreach (Form f in Application.OpenForms.Cast<Form>().Except(formsBefore).ToArray())
                f.Dispose();
            SynchronizationContext.SetSynchronizationContext(null);
            folder.Dispose();
        }
    }

    public class WizardTests : FormTestBase, IClassFixture<CatalogueFixture>
    {
        /// <summary>
        /// The fixture is only requested so that xUnit creates it once for the class; the
        /// constructor does not use it.
        /// </summary>
        public WizardTests(CatalogueFixture catalogue)
        {
        }

        private static void SelectRows(DataGridView grid, string filesPart)
        {
            // Every row is set: those whose Files cell contains the text are selected and all
            // others are cleared.
            grid.ClearSelection();
            foreach (DataGridViewRow row in grid.Rows)
                row.Selected = row.Cells["Files"].Value.ToString().Contains(filesPart);
        }

        private static BooksTable.BooksRow Row(BooksTable table, string filesPart)
        {
            // Single throws unless exactly one row's files match, so each lookup also checks that
            // rows merged or stayed apart as expected.
            return table.Books.Rows.Cast<BooksTable.BooksRow>().Single(r => r.Files.Contains(filesPart));
        }

        [Fact]
        public void BulkAddBrowsesMergesFetchesAndSaves()
        {
            // The book already stored has the ISBN that the first file's name spells with hyphens,
            // so adding to the library later has to ask before replacing it.
            AddBook("9781930153059", "Old title", MakeFile("old.pdf"));
            frmBulkAddBooks form = new frmBulkAddBooks(dal);
            form.Show();
            DataGridView grid = (DataGridView)Field(form, "dataGridViewBooks");
            BooksTable table = (BooksTable)Field(form, "myBooksTable");

            string[] files = { MakeFile("978-1-930153-05-9.pdf"), MakeFile("Cross Platform Programming with Mono.pdf"),
                MakeFile("Managing Digital Libraries.pdf"), MakeFile("Managing Digital Libraries.chm"), MakeFile("scribbles.txt"), MakeFile("junk.pdf") };
            for (int i = 0; i < 2; i++)   // the second browse finds every file listed already
            {
                PickDialog = (FileDialog)Field(form, "openFileDialog1");
                PickDialog.InitialDirectory = folder.Path;   // else Mono opens the last folder, deleted with its test
                FilesToPick = files;
                Call(form, "toolStripButtonBrowseForFiles_Click", null, EventArgs.Empty);
                // Each of the six picked files, including the .txt, gets its own row, and browsing
                // again adds none.
                Assert.Equal(6, table.Books.Rows.Count);
            }

            SelectRows(grid, "Managing Digital Libraries");
            Call(form, "toolStripButtonMerge_Click", null, EventArgs.Empty);
            // Merging the two "Managing Digital Libraries" files leaves one row whose Files holds
            // both paths, separated by "\n". Split undoes this (six rows), the rows are merged
            // again, and removing junk leaves four.
            Assert.Equal(5, table.Books.Rows.Count);
            Assert.Equal(2, Row(table, "Managing").Files.Split('\n').Length);
            SelectRows(grid, "Managing");
            Call(form, "toolStripButtonSplit_Click", null, EventArgs.Empty);
            Assert.Equal(6, table.Books.Rows.Count);
            SelectRows(grid, "Managing");
            Call(form, "toolStripButtonMerge_Click", null, EventArgs.Empty);
            SelectRows(grid, "junk");
            Call(form, "toolStripButtonRemove_Click", null, EventArgs.Empty);
            Assert.Equal(4, table.Books.Rows.Count);

            Call(form, "toolStripButtonGo_Click", null, EventArgs.Empty);
            ToolStrip tableControl = (ToolStrip)Field(form, "toolStripTableControl");
            // Go fetches on a background thread and the table's tool strip is enabled again once
            // it is done.
            WaitFor(() => tableControl.Enabled);
            BooksTable.BooksRow named = Row(table, "978-1-930153-05-9");
            Assert.Equal("9781930153059", named.ISBN);
            Assert.Equal("Programming C# Fundamentals", named.Title);
            Assert.Equal("Done :)", named.Status);
            Assert.NotNull(named.CoverImage);
            Assert.True(File.Exists(named.ImageTempPath));
            Assert.Equal("9781604015423", Row(table, "Cross Platform").ISBN);
            Assert.Equal("Failed locating ISBN", Row(table, "scribbles").Status);
            // A file without a recognisable ISBN is marked as failed and excluded from further
            // crawling.
            Assert.False(Row(table, "scribbles").ShouldCrawl);

            // "Yes" answers the question about the existing ISBN, so the old record's title is
            // replaced.
            Answer = "Yes";
            Call(form, "toolStripButtonAddToLibrary_Click", null, EventArgs.Empty);
            Assert.Contains(Messages, m => m.Contains("9781930153059"));
            Assert.Equal("Programming C# Fundamentals", dal.GetBookByISBN("9781930153059").Title);
            DbBook merged = dal.GetBookByISBN("9780987139436", true);
            Assert.Equal("Managing Digital Libraries", merged.Title);
            Assert.Equal(2, merged.Paths.Count);
            Assert.Contains(merged.Tags, t => t.Label == "Library Science");
            // The merged book keeps both paths and the fetched tag, and its cover is saved under
            // its ISBN in the thumbs folder.
            Assert.True(File.Exists(Path.Combine("thumbs", "9780987139436.jpg")));
            Assert.True(form.AddedBooks);
        }

        private frmImportBookInfo Wizard(frmImportBookInfo.WizardModeEnum mode, DbBook info, params string[] files)
        {
            // Book info and files are set before the mode, and the form is shown last.
            frmImportBookInfo form = new frmImportBookInfo();
            if (info != null)
                form.BookInfo = info;
            foreach (string f in files)
                form.AddFileToList(f);
            form.WizardMode = mode;
            form.Show();
            return form;
        }

        private static void Next(frmImportBookInfo form, int times = 1)
        {
            for (int i = 0; i < times; i++)
                ((WizardControl.Wizard)Field(form, "wizardFetchBookInfo")).Next();
        }

        private static T Control<T>(Form form, string name)
        {
            return (T)Field(form, name);
        }

        private static bool Showing(Form form, string page)
        {
            // A wizard page is visible only while it is the current page.
            return Control<Control>(form, page).Visible;
        }

        [Fact]
        public void ImportWizardFetchesAndAddsANewBook()
        {
            string file = MakeFile("book.pdf");
            frmImportBookInfo form = Wizard(frmImportBookInfo.WizardModeEnum.FirstTimeImportByUser, null, file);
            Next(form);
            Control<TextBox>(form, "txtISBN").Text = "9780987124715";
            Next(form);
            Assert.True(Showing(form, "wizardPageDataSource"));
            Control<CheckBox>(form, "checkBoxIncludeTags").Checked = true;
            Next(form, 2);
            TextBox title = Control<TextBox>(form, "txtTitle");
            // The fetched details arrive in the background, so the final Next waits until the
            // title is filled.
            WaitFor(() => title.Text.Length > 0);
            Next(form);

            Assert.Equal(DialogResult.OK, form.DialogResult);
            DbBook book = dal.GetBookByISBN("9780987124715", true);
            Assert.Equal("Advanced C# Programming", book.Title);
            Assert.Equal("Marta Kowalczyk, Ivo Renner", book.Authors);
            // The stored path is the file passed in at the start, unchanged.
            Assert.Equal(file, book.Paths.Single().File);
            Assert.Contains(book.Tags, t => t.Label == "C#");
            Assert.True(File.Exists(Path.Combine("thumbs", "9780987124715.jpg")));
        }

        [Fact]
        public void ImportWizardAddsByHandUnderARandomIsbn()
        {
            string file = MakeFile("notes.txt");
            frmImportBookInfo form = Wizard(frmImportBookInfo.WizardModeEnum.FirstTimeImportByUser, null, file);
            Next(form, 2);
            Assert.True(Showing(form, "wizardPageLoadFiles"));   // no ISBN: refused
            Assert.Contains(Messages, m => m.Contains("must have an ISBN"));

            // Generates a placeholder ISBN: "XXX_" followed by six digits.
            Call(form, "cmdNoISBN_Click", null, EventArgs.Empty);
            string isbn = Control<TextBox>(form, "txtISBN").Text;
            Assert.Matches("^XXX_[0-9]{6}$", isbn);
            Next(form);
            Assert.True(Showing(form, "wizardPageConfirm"));     // nothing to download: source skipped
            Next(form);
            // Fields typed by hand are saved on the final Next.
            Control<TextBox>(form, "txtTitle").Text = "My Notes";
            Control<TextBox>(form, "txtAuthors").Text = "Me";
            Next(form);

            DbBook book = dal.GetBookByISBN(isbn);
            Assert.Equal("My Notes", book.Title);
            Assert.Equal("Me", book.Authors);
            Assert.Equal(file, book.Paths.Single().File);
        }

        [Fact]
        public void ImportWizardStoresABookWhoseIsbnIsTakenUnderAFreeOne()
        {
            AddBook("XXX_7", "First");
            frmImportBookInfo form = Wizard(frmImportBookInfo.WizardModeEnum.FirstTimeImportByUser, null, MakeFile("second.pdf"));
            Next(form);
            Control<TextBox>(form, "txtISBN").Text = "XXX_7";
            Next(form, 2);
            Control<TextBox>(form, "txtTitle").Text = "Second";
            // "No" is the answer to the "already exists" question. The first book stays, and the
            // second is stored under a free ISBN that starts with "XXX_7_".
            Answer = "No";
            Next(form);

            Assert.Contains(Messages, m => m.Contains("already exists"));
            Assert.Equal("First", dal.GetBookByISBN("XXX_7").Title);
            Assert.StartsWith("XXX_7_", dal.GetAllBooks().Single(b => b.Title == "Second").ISBN);
        }

        [Fact]
        public void ImportWizardUpdatesOnlyTheChosenFieldsOfABook()
        {
            string file = MakeFile("regex.pdf");
            AddBook("9781604014860", "Old title", file);
            frmImportBookInfo form = Wizard(frmImportBookInfo.WizardModeEnum.EditExisting, dal.GetBookByISBN("9781604014860"));
            Next(form, 2);
            // Unchecking item 1 leaves the title as stored while the other fetched fields replace
            // the old ones.
            Control<CheckedListBox>(form, "checkedListBoxSelectFields").SetItemChecked(1, false);   // keep the title
            Next(form, 2);
            WaitFor(() => Control<TextBox>(form, "txtTitle").Text.Length > 0);
            Next(form);

            DbBook book = dal.GetBookByISBN("9781604014860");
            Assert.Equal("Old title", book.Title);
            Assert.Equal("Anton Meyer", book.Authors);
            Assert.Equal(file, book.Paths.Single().File);
        }

        [Fact]
        public void ImportWizardChangesTheIsbnUnlessTaken()
        {
            AddBook("XXX_1", "Mine", MakeFile("mine.pdf"));
            AddBook("XXX_2", "Other");
            Directory.CreateDirectory("thumbs");
            File.WriteAllText(Path.Combine("thumbs", "XXX_1.jpg"), "cover");

            frmImportBookInfo form = Wizard(frmImportBookInfo.WizardModeEnum.IsbnChanged, dal.GetBookByISBN("XXX_1"));
            Control<TextBox>(form, "txtISBN").Text = "XXX_2";
            Next(form);
            // A taken ISBN is refused: the form stays open and the original record is unchanged.
            Assert.Contains(Messages, m => m.Contains("already exists"));
            Assert.True(form.Visible);
            Assert.Equal("Mine", dal.GetBookByISBN("XXX_1").Title);

            Control<TextBox>(form, "txtISBN").Text = "XXX_3";
            Next(form);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // With a free ISBN the record moves: the old ISBN is gone and the cover file is stored
            // again under the new one.
            Assert.Null(dal.GetBookByISBN("XXX_1"));
            Assert.Equal("Mine", dal.GetBookByISBN("XXX_3").Title);
            Assert.True(File.Exists(Path.Combine("thumbs", "XXX_3.jpg")));
        }

        [Fact]
        public void ImportWizardChangesTheIsbnOfABookWithoutACover()
        {
            string file = MakeFile("mine.pdf");
            AddBook("XXX_1", "Mine", file);
            dal.AddTagForBook("Fiction", "XXX_1");
            Directory.CreateDirectory("thumbs");

            frmImportBookInfo form = Wizard(frmImportBookInfo.WizardModeEnum.IsbnChanged, dal.GetBookByISBN("XXX_1"));
            Control<TextBox>(form, "txtISBN").Text = "XXX_3";
            // With no cover in thumbs the change still succeeds, and the paths, both authors and
            // the tag move to the new ISBN.
            Next(form);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            DbBook book = dal.GetBookByISBN("XXX_3", true);
            Assert.Equal(file, book.Paths.Single().File);
            Assert.Equal(2, book.AuthorsList.Count());
            Assert.Equal("Fiction", book.Tags.Single().Label);
        }

        [Fact]
        public void ImportWizardGuessesTheIsbnFromTheFiles()
        {
            frmImportBookInfo form = Wizard(frmImportBookInfo.WizardModeEnum.FirstTimeImportByUser, null, MakeFile("zzz qqq.pdf"));
            Next(form);
            WizardControl.Wizard wizard = Control<WizardControl.Wizard>(form, "wizardFetchBookInfo");
            Call(form, "btnGuessIsbn_Click", null, EventArgs.Empty);
            // The guess runs while the wizard is disabled, and the wizard is enabled again when
            // the guess ends.
            WaitFor(() => wizard.Enabled);
            Assert.Equal("", Control<TextBox>(form, "txtISBN").Text);
            Assert.Contains(Messages, m => m.Contains("No ISBN could be guessed"));

            // The second file's name is a known title, so the guess now finds an ISBN.
            form.AddFileToList(MakeFile("Regular Expressions Pocket Guide.pdf"));
            Call(form, "btnGuessIsbn_Click", null, EventArgs.Empty);
            WaitFor(() => wizard.Enabled);
            Assert.Equal("9781604014860", Control<TextBox>(form, "txtISBN").Text);
        }

        [Fact]
        public void MonitoredFileCanBeIgnoredOrPutOff()
        {
            string file = MakeFile("found.pdf");
            frmImportBookInfo ignore = Wizard(frmImportBookInfo.WizardModeEnum.FirstTimeImportByMonitor, null, file);
            // In monitor mode the description names the found file.
            Assert.Contains(file, Control<TextBox>(ignore, "textBoxWizardDescription").Text);
            Control<Button>(ignore, "buttonIgnoreBook").PerformClick();
            Assert.Equal(DialogResult.Ignore, ignore.DialogResult);
            // Ignore and "don't bug me" both close the form with DialogResult.Ignore; only
            // DontBugMe tells them apart.
            Assert.False(ignore.DontBugMe);

            frmImportBookInfo later = Wizard(frmImportBookInfo.WizardModeEnum.FirstTimeImportByMonitor, null, file);
            Control<Button>(later, "buttonDontBugMe").PerformClick();
            Assert.Equal(DialogResult.Ignore, later.DialogResult);
            Assert.True(later.DontBugMe);
        }
    }
}
