/*
 * Drives the book-export wizard end to end. It works on the form's private controls and handlers
 * by reflection, through helpers the class inherits from FormTestBase. Books are dropped onto the
 * wizard's list as a DataObject carrying a List<DbBook>, and then the wizard is stepped page by
 * page. A refused step is checked by its page staying visible and by one more entry in Messages.
 * The last step runs the export, and the test waits for Next to come back before it checks the
 * moved and renamed files, the catalogue paths and the failure table.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataObjects;
using eLibrary.Data_Modules;
using eLibrary.Library_Modules;
using Xunit;

namespace eLibrary.Tests
{
    public class ExportTests : FormTestBase
    {
        /// <summary>
        /// Builds the payload the drop handler reads: all the books wrapped as one
        /// List&lt;DbBook&gt; in a DataObject, with Copy as both the allowed and the chosen effect
        /// and zero coordinates and key state.
        /// </summary>
        private static void Drop(frmExportBooks form, params DbBook[] books)
        {
            DataObject data = new DataObject(new List<DbBook>(books));
            Call(form, "listViewBooksToExport_DragDrop", null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        [Fact]
        public void ExportMovesAndRenamesTheChosenBooks()
        {
            DbBook one = AddBook("9781930153059", "Programming C#: Fundamentals", MakeFile("one.pdf"), MakeFile("one.chm"));
            DbBook missing = AddBook("9780987124715", "Missing File", Path.Combine(folder.Path, "gone.pdf"));
            DbBook other = AddBook("9781604064681", "Not Exported", MakeFile("other.pdf"));
            DbBook deleted = AddBook("9780131103627", "Deleted Meanwhile", MakeFile("deleted.pdf"));
            string target = Directory.CreateDirectory(Path.Combine(folder.Path, "export")).FullName;

            frmExportBooks form = new frmExportBooks(new List<DbBook>(), dal);
            form.Show();
            WizardControl.Wizard wizard = (WizardControl.Wizard)Field(form, "wizardExport");
            ListView list = (ListView)Field(form, "listViewBooksToExport");
            wizard.Next();
            Assert.True(((Control)Field(form, "wizardPageSelectBooks")).Visible);   // nothing chosen: refused
            Assert.Single(Messages);

            Drop(form, one, missing, other, deleted);
            Drop(form, one);                                                        // listed once only
            // The list keeps the order of the first drop, so the repeated book added no row.
            Assert.Equal(new[] { "Programming C#: Fundamentals", "Missing File", "Not Exported", "Deleted Meanwhile" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            // Index 2 is the third dropped book, so removing it keeps it out of the export and its
            // file stays where it was.
            list.Items[2].Selected = true;
            Call(form, "buttonRemoveSelectedBooks_Click", null, System.EventArgs.Empty);
            Assert.Equal(3, list.Items.Count);
            wizard.Next();

            ((CheckBox)Field(form, "checkBoxRenameFiles")).Checked = true;
            FileNamingConvention naming = (FileNamingConvention)Field(form, "fileNamingConvention1");
            // With this convention and '_' as delimiter, spaces become '_', the colon is dropped
            // and each file gets its own number: the pdf is _1_ and the chm is _2_, as the
            // expected names below show.
            naming.UseNamingConvention = NamingConvention.Title_Num_Isbn;
            naming.WordsDelimiter = '_';
            wizard.Next();

            TextBox destination = (TextBox)Field(form, "textBoxDestinationPath");
            // An empty path and a folder that does not exist are each refused, keep the
            // destination page up and add one message each, so the count goes from 1 to 3.
            foreach (string refused in new[] { "", Path.Combine(folder.Path, "nowhere") })
            {
                destination.Text = refused;
                wizard.Next();
                Assert.True(((Control)Field(form, "wizardPageDestination")).Visible);
            }
            Assert.Equal(3, Messages.Count);
            destination.Text = target;
            wizard.Next();
            dal.DeleteBook(deleted.ISBN);   // gone from the library before its turn: the error is shown
            wizard.Next();
            // The test polls until Next is enabled again, which marks the end of the export run;
            // by then the deleted book has added the fourth message.
            WaitFor(() => wizard.NextEnabled);
            Assert.Equal(4, Messages.Count);

            string pdf = Path.Combine(target, "Programming_C#_Fundamentals_1_9781930153059.pdf");
            string chm = Path.Combine(target, "Programming_C#_Fundamentals_2_9781930153059.chm");
            Assert.True(File.Exists(pdf) && File.Exists(chm));
            Assert.False(File.Exists(Path.Combine(folder.Path, "one.pdf")));
            // The catalogue now points at the new files; sorting by name puts the _1_ file before
            // the _2_ one.
            Assert.Equal(new[] { pdf, chm }, dal.GetBookByISBN(one.ISBN).Paths.Select(p => p.File).OrderBy(f => f));
            Assert.True(File.Exists(Path.Combine(folder.Path, "other.pdf")));

            // Column 0 holds the source path and column 1 the reason; only the missing file is
            // listed, while the deleted book's failure came as a message instead.
            DataTable failures = (DataTable)Field(form, "ProgressDT");
            Assert.Equal(1, failures.Rows.Count);
            Assert.Equal(Path.Combine(folder.Path, "gone.pdf"), failures.Rows[0][0]);
            Assert.Equal("FileNotFound", failures.Rows[0][1]);
        }
    }
}
