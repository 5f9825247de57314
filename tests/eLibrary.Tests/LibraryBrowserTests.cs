/*
 * Shows the library browser window on a catalogue and a tag tree written into a fresh working
 * folder, and checks how its tag tree, author and publisher lists, header and book list respond.
 * LibraryScreen owns the setup: it saves two user settings, writes the tag XML, inserts four books
 * and shows the window. Its Dispose closes the window, restores the settings and then deletes the
 * folder. xUnit builds a new test-class instance for each test, so each test gets its own screen.
 * Private controls and handlers are reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataObjects;
using eLibrary.Data_Modules;
using eLibrary.Main_Forms;
using eLibrary.Tags_Modules;
using Xunit;
using SettingsDal = eLibrary.Data_Modules.SettingsDal;

namespace eLibrary.Tests
{
    /// <summary>
    /// The library browser (docLibrary) shown on a books.db and TagsTree.xml made here: Science
    /// holds Physics; Art is beside it; one book is untagged.
    /// </summary>
    internal class LibraryScreen : IDisposable
    {
        /// <summary>
        /// Element names are the tag labels: Physics nests under Science, and Art sits at the root
        /// beside it.
        /// </summary>
        internal const string TagsXml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n<root>\n\t<Science>\n\t\t<Physics></Physics>\n\t</Science>\n\t<Art></Art>\n</root>\n";
        /// <summary>
        /// Field initializers run in order, so the working folder is switched before the settings
        /// are read and before the constructor writes TagsTree.xml by a relative path.
        /// </summary>
        private TempFolder folder = new TempFolder();
        /// <summary>
        /// Saved now so that Dispose can put them back after the window has been open.
        /// </summary>
        private string treeState = SettingsDal.Settings.TagsTree.TagsTreeState;
        private int splitter = SettingsDal.Settings.MainForm.HorizontalSplitterDistance;
        internal docLibrary doc;

        public LibraryScreen()
        {
            File.WriteAllText("TagsTree.xml", TagsXml);
            LibraryDal dal = new LibraryDal();
            // One book for each tag case: on the child tag, on the parent, on the sibling root
            // tag, and none; the untagged book has the same author as the first one.
            AddBook(dal, "111", "Relativity", "Einstein", "Springer", "Physics");
            AddBook(dal, "222", "Evolution", "Darwin", "Penguin", "Science");
            AddBook(dal, "333", "Painting", "Monet", "Penguin", "Art");
            AddBook(dal, "444", "Zoo", "Einstein", "Dover", null);
            Open();
        }

        public void Dispose()
        {
            doc.Close();
            SettingsDal.Settings.TagsTree.TagsTreeState = treeState;
            SettingsDal.Settings.MainForm.HorizontalSplitterDistance = splitter;
            folder.Dispose();
        }

        private static void AddBook(LibraryDal dal, string isbn, string title, string author, string publisher, string tag)
        {
            DbBook book = new DbBook();
            book.ISBN = isbn; book.Title = title; book.Authors = author; book.Publication = publisher;
            dal.InsertNewBook(book);
            if (tag != null) dal.AddTagForBook(tag, isbn);
        }

        /// <summary>
        /// A DockContent needs a DockPanel to show it the docking way; shown as a plain form it
        /// runs its Load and Shown handlers.
        /// </summary>
        internal void Open()
        {
            doc = new docLibrary();
            ((Form)doc).Show();
            // Pumps pending window messages so that the work queued by Show has run before a test
            // inspects the controls.
            Application.DoEvents();
        }

        internal string Listed()
        {
            // ISBNs of the listed books, sorted and comma-joined so that comparisons do not depend
            // on display order; the result is an empty string when nothing is listed.
            return string.Join(",", doc.libraryListView.Books.Select(b => b.ISBN).OrderBy(s => s));
        }

        internal static T Get<T>(object owner, string field)
        {
            // Reads a non-public instance field by name; a wrong name makes GetField return null,
            // and the call then throws NullReferenceException.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        internal static void Call(object owner, string method, params object[] args)
        {
            // Invokes an instance method of any visibility by name; the args must fit its
            // parameters, and an overloaded name makes GetMethod throw AmbiguousMatchException.
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }
    }

    public class LibraryBrowserTests : IDisposable
    {
        /// <summary>
        /// A field initializer, so each test's instance builds its own catalogue and window.
        /// </summary>
        private LibraryScreen screen = new LibraryScreen();
        private docLibrary doc;

        public LibraryBrowserTests()
        {
            doc = screen.doc;
        }

        public void Dispose()
        {
            screen.Dispose();
        }

        private static T Get<T>(object owner, string field)
        {
            return LibraryScreen.Get<T>(owner, field);
        }

        private string Listed()
        {
            return screen.Listed();
        }

        private string Header()
        {
            return Get<LibraryHeader>(doc, "libraryHeader").Text;
        }

        [Fact]
        public void SelectingATagListsItsBooksAndThoseOfItsSubTags()
        {
            // At the start every book is listed and the header shows the All tag.
            Assert.Equal("111,222,333,444", Listed());
            Assert.Equal("Tag > All", Header());

            // Selecting a parent tag lists books on it and on its sub-tag: 111 is tagged Physics
            // and 222 Science.
            doc.treeViewTags.SelectedNode = "Science";
            Assert.Equal("111,222", Listed());
            Assert.Equal("Tag > Science", Header());

            // a click on a tag
            TreeView tree = Get<TreeView>(doc.treeViewTags, "treeView");
            tree.Nodes.Find("Physics", true)[0].EnsureVisible();
            // Selecting on the inner TreeView takes the path of a user's click, and the header's
            // Path then holds each level down to the tag.
            tree.SelectedNode = tree.Nodes.Find("Physics", true)[0];
            Assert.Equal("111", Listed());
            Assert.Equal(new[] { "Tag", "Science", "Physics" }, Get<LibraryHeader>(doc, "libraryHeader").Path);

            // '---' stands for untagged books, and the header names it Untagged.
            doc.treeViewTags.SelectedNode = "---";
            Assert.Equal("444", Listed());
            Assert.Equal("Tag > Untagged", Header());

            doc.ResetDisplayedBooks();
            Assert.Equal("111,222,333,444", Listed());
        }

        [Fact]
        public void AuthorsAndPublishersListsFilterTheBooks()
        {
            ListBox authors = Get<ListBox>(doc, "listBoxAuthors");
            ListBox publishers = Get<ListBox>(doc, "listBoxPublishers");
            // Both lists are sorted with no repeats: the shared author and the shared publisher
            // each appear once.
            Assert.Equal(new object[] { "Darwin", "Einstein", "Monet" }, authors.Items.Cast<object>());
            Assert.Equal(new object[] { "Dover", "Penguin", "Springer" }, publishers.Items.Cast<object>());

            authors.SelectedItem = "Einstein";
            Assert.Equal("111,444", Listed());
            Assert.Equal("Author > Einstein", Header());

            // Choosing a publisher after an author replaces the author filter rather than
            // narrowing it, giving the publisher's two books.
            publishers.SelectedItem = "Penguin";
            Assert.Equal("222,333", Listed());
            Assert.Equal("Publisher > Penguin", Header());
        }

        [Fact]
        public void RemoveTagTakesTheShownTagFromTheSelectedBooks()
        {
            BookListControl list = doc.libraryListView;
            ListView view = Get<ListView>(list, "libraryListView");
            ToolStripMenuItem remove = Get<ToolStripMenuItem>(list, "toolStripMenuItemRemoveTag");

            // The opening handler is called directly; under the All view the remove item stays
            // disabled and names no tag.
            list.menuBookList_Opening(list.menuBookList, new CancelEventArgs());
            Assert.False(remove.Enabled);
            Assert.Equal("Remove Tag", remove.Text);

            doc.treeViewTags.SelectedNode = "Physics";
            list.menuBookList_Opening(list.menuBookList, new CancelEventArgs());
            Assert.True(remove.Enabled);
            Assert.Equal("Remove Tag 'Physics'", remove.Text);

            // Book 111 is selected in the Physics view; removing the tag drops it from that view,
            // leaves it with no tags, and makes it appear among the untagged.
            view.Items["111"].Selected = true;
            remove.PerformClick();
            Assert.Equal("", Listed());
            Assert.Empty(new LibraryDal().GetBookByISBN("111", true).Tags);
            doc.treeViewTags.SelectedNode = "---";
            Assert.Equal("111,444", Listed());
        }

        [Fact]
        public void AnUpdatedBookIsShownAgainEvenWithADamagedCover()
        {
            new BookListControl();   // a second book view, given no books yet
            LibraryDal dal = new LibraryDal();
            // The thumbnail for 222 is written as plain text, not an image; the list must still
            // show the book under its new title.
            File.WriteAllText(SettingsDal.Settings.Library.CoverImageThumbsPath + "222.jpg", "not a picture");
            DbBook book = dal.GetBookByISBN("222");
            book.Title = "Origin of Species";
            dal.UpdateExistingBook(book);
            UpdateNotifierManager.ReportBooksUpdated(book);
            ListView view = Get<ListView>(doc.libraryListView, "libraryListView");
            // Sorted, since the display order is not what this test checks.
            Assert.Equal(new[] { "Origin of Species", "Painting", "Relativity", "Zoo" }, view.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
        }

        [Fact]
        public void ListViewsSortingAndMenuStates()
        {
            BookListControl list = doc.libraryListView;
            ListView view = Get<ListView>(list, "libraryListView");
            // Tile is the starting view.
            Assert.Equal(View.Tile, list.View);

            Get<ToolStripMenuItem>(list, "toolStripMenuItemDetails2").PerformClick();
            Assert.Equal(View.Details, list.View);
            // Opening the blank-area menu sets its check marks from the current view.
            LibraryScreen.Call(list, "menuBooksListBlankSpot_Opening", null, new CancelEventArgs());
            Assert.True(Get<ToolStripMenuItem>(list, "toolStripMenuItemDetails2").Checked);
            Assert.False(Get<ToolStripMenuItem>(list, "toolStripMenuItemLargeCovers2").Checked);
            Get<ToolStripMenuItem>(list, "toolStripMenuItemLargeCovers").PerformClick();
            Assert.Equal(View.Tile, list.View);
            Get<ToolStripMenuItem>(list, "toolStripMenuItemDetails").PerformClick();

            // a click on a book's free area: without a selected book only the view items are enabled
            list.menuBookList_Opening(null, new CancelEventArgs());
            // Item 0 needs a selected book; item 11 is expected to be the checked Details entry.
            Assert.False(list.menuBookList.Items[0].Enabled);
            Assert.True(((ToolStripMenuItem)list.menuBookList.Items[11]).Checked);
            view.Items["333"].Selected = true;
            list.menuBookList_Opening(null, new CancelEventArgs());
            Assert.True(list.menuBookList.Items[0].Enabled);

            // The sorted column carries a '>' marker, and titles start in ascending order.
            Assert.Equal("> Title", view.Columns[0].Text);
            Assert.Equal(new[] { "Evolution", "Painting", "Relativity", "Zoo" }, view.Items.Cast<ListViewItem>().Select(i => i.Text));
            // A click on another column moves the marker there and sorts by it; equal authors end
            // up next to each other.
            list.libraryListView_ColumnClick(view, new ColumnClickEventArgs(1));
            Assert.Equal("Title", view.Columns[0].Text);
            Assert.Equal("> Author", view.Columns[1].Text);
            Assert.Equal(new[] { "Darwin", "Einstein", "Einstein", "Monet" }, view.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            // A second click on the same column reverses the order, shown by '<', so the last
            // author alphabetically comes first.
            list.libraryListView_ColumnClick(view, new ColumnClickEventArgs(1));
            Assert.Equal("< Author", view.Columns[1].Text);
            Assert.Equal("Monet", view.Items[0].SubItems[1].Text);
        }
    }
}
