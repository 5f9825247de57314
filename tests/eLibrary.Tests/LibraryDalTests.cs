/*
 * Exercises LibraryDal against a books.db created in a fresh working folder. It covers first-run
 * setup, reading books back with their authors, paths and tags, the default-path rule, duplicate
 * ISBNs, search and filters, ISBN replacement, update and delete, stored folders and extensions,
 * and upgrade of an older table layout. The constructor saves the thumbnails path stored under the
 * user's registry key and points the setting at a covers folder inside the temporary folder.
 * Dispose restores the saved value, or deletes it if there was none, before removing the folder.
 * Several tests build a second LibraryDal to check what was stored.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using DataObjects;
using eLibrary.Data_Modules;
using eLibrary.Data_Modules.SettingsDal;
using Microsoft.Win32;
using Xunit;

namespace eLibrary.Tests
{
    /// <summary>
    /// The catalogue (books.db) through LibraryDal, in a fresh working folder, with the thumbnails
    /// folder set in the registry to a folder of its own and restored afterwards.
    /// </summary>
    public class LibraryDalTests : IDisposable
    {
        /// <summary>
        /// The registry value that Dispose restores, under Software\eLibrary, after the constructor
        /// changes the thumbnails setting.
        /// </summary>
        const string ThumbsValue = @"LibrarySettings\CoverImageThumbsPath";
        TempFolder temp = new TempFolder();
        object storedThumbs;
        string thumbs;

        public LibraryDalTests()
        {
            // CreateSubKey opens the key and creates it if it is missing; GetValue gives null when
            // no value was stored.
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\eLibrary"))
                storedThumbs = rk.GetValue(ThumbsValue);
            // The trailing separator matters, because tests build cover names by appending the
            // ISBN and .jpg directly.
            thumbs = Path.Combine(temp.Path, "covers") + Path.DirectorySeparatorChar;
            Settings.Library.CoverImageThumbsPath = thumbs;
        }

        public void Dispose()
        {
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\eLibrary"))
            {
                // Passing false lets DeleteValue do nothing when the value is absent instead of
                // throwing.
                if (storedThumbs == null)
                    rk.DeleteValue(ThumbsValue, false);
                else
                    rk.SetValue(ThumbsValue, storedThumbs);
            }
            temp.Dispose();
        }

        static DbBook Book(string isbn, string title, string authors, string publisher, params string[] files)
        {
            DbBook b = new DbBook();
            b.ISBN = isbn;
            b.Title = title;
            b.Authors = authors;
            b.Publication = publisher;
            b.PublishDate = new DateTime(2010, 3, 5);
            b.Description = "About " + title;
            foreach (string f in files)
            {
                DbPath p = new DbPath();
                p.File = f.TrimStart('*');
                p.IsDefault = f.StartsWith("*");
                b.Paths.Add(p);
            }
            return b;
        }

        static string Isbns(List<DbBook> books)
        {
            // Keeps the order the query returned, so the assertions check the sort order too.
            return string.Join(",", books.Select(b => b.ISBN));
        }

        [Fact]
        public void FirstTimeDatabaseHasDefaultExtensionsAndHiddenIgnoreRow()
        {
            LibraryDal dal = new LibraryDal();
            // Opening the catalogue for the first time creates the thumbnails folder and stores
            // nine default extensions.
            Assert.True(Directory.Exists(thumbs));
            Assert.Equal(new[] { ".pdf", ".djvu", ".chm", ".mobi", ".bbeb", ".txt", ".doc", ".docx", ".rtf" }, dal.BooksFileExtensions);
            // A first-run catalogue reports this ISBN as existing while GetAllBooks stays empty,
            // so the row is kept out of listings.
            Assert.True(dal.IsBookExists("X9X9X9X9X"));
            Assert.Empty(dal.GetAllBooks());

            DbPath ignored = new DbPath();
            ignored.File = "/books/skip.pdf";
            // An ignored file is stored as a path, so IsFileInPathTable finds it, while an unknown
            // file is not found.
            dal.AddToIgnorePaths(ignored);
            Assert.True(dal.IsFileInPathTable("/books/skip.pdf"));
            Assert.False(dal.IsFileInPathTable("/books/other.pdf"));

            // A later start keeps the user's extensions and adds no second ignore row.
            dal.BooksFileExtensions = new List<string> { ".pdf", ".epub" };
            // A new instance reopens the same books.db in the working folder.
            dal = new LibraryDal();
            Assert.Equal(new[] { ".pdf", ".epub" }, dal.BooksFileExtensions);
            Assert.Empty(dal.GetAllBooks());
            Assert.True(dal.IsFileInPathTable("/books/skip.pdf"));

            // A catalogue at another path is made at that path.
            LibraryDal other = new LibraryDal(Path.Combine(temp.Path, "other.db"), true);
            Assert.Equal(9, other.BooksFileExtensions.Count);
            Assert.True(other.IsBookExists("X9X9X9X9X"));
        }

        [Fact]
        public void BookWithAuthorsPathsAndTagsReadsBack()
        {
            LibraryDal dal = new LibraryDal();
            // Authors are split on commas and trimmed, including the space before a comma.
            dal.InsertNewBook(Book("111", "Concrete Mathematics", "Graham, Knuth , Patashnik", "Addison", "/b/cm.pdf", "*/b/cm.chm", "/b/cm.djvu"));
            dal.UpdateBookTags(new List<string> { "Math", "Classics" }, "111");

            DbBook b = dal.GetBookByISBN("111", true);
            Assert.Equal("Concrete Mathematics", b.Title);
            Assert.Equal("Addison", b.Publication);
            Assert.Equal(new DateTime(2010, 3, 5), b.PublishDate);
            Assert.Equal("About Concrete Mathematics", b.Description);
            Assert.Equal(new[] { "Graham", "Knuth", "Patashnik" }, b.AuthorsList);
            // Paths come back in insertion order with their default flags.
            Assert.Equal(new[] { "/b/cm.pdf:False", "/b/cm.chm:True", "/b/cm.djvu:False" }, b.Paths.Select(p => p.File + ":" + p.IsDefault));
            Assert.Equal(new[] { "Math", "Classics" }, b.Tags.Select(t => t.Label));
            Assert.Equal("/b/cm.chm", dal.GetPathListByISBN("111").DefaultPathItem.File);
            // With no cover file for the ISBN, ImagePath falls back to blank.jpg in the thumbnails
            // folder.
            Assert.Equal(thumbs + "blank.jpg", b.ImagePath);

            // The DbTag list form replaces the book's tags rather than adding to them.
            dal.UpdateBookTags(new List<DbTag> { new DbTag("Algorithms") }, "111");
            Assert.Equal(new[] { "Algorithms" }, dal.GetBookByISBN("111", true).Tags.Select(t => t.Label));
        }

        [Fact]
        public void APathTableHoldsOneDefaultPath()
        {
            DbPathTable paths = Book("6", "Paths", "Ann", "Pub", "/b/p.pdf", "*/b/p.chm", "/b/p.djvu").Paths;
            // Clearing a flag that is already false is allowed.
            paths[2].IsDefault = false;
            Assert.Equal("/b/p.chm", paths.DefaultPathItem.File);
            // Setting a second default in the same table throws instead of moving the default.
            Assert.Throws<DefaultFileAlreadyExistForBookException>(() => paths[0].IsDefault = true);
        }

        [Fact]
        public void SecondInsertOfAnIsbnThrowsAndAddsNothing()
        {
            LibraryDal dal = new LibraryDal();
            dal.InsertNewBook(Book("222", "First", "Ann", "Pub", "*/b/first.pdf"));
            // The failed insert leaves the first book's title, single author and single path
            // unchanged.
            Assert.Throws<DalExceptionISBNExists>(() => dal.InsertNewBook(Book("222", "Second", "Bob", "Pub", "/b/second.pdf")));

            DbBook b = dal.GetBookByISBN("222");
            Assert.Equal("First", b.Title);
            Assert.Equal(new[] { "Ann" }, b.AuthorsList);
            Assert.Single(b.Paths);
        }

        [Fact]
        public void SearchFilterAndListsByAuthorAndPublisher()
        {
            LibraryDal dal = new LibraryDal();
            dal.InsertNewBook(Book("1", "C# in Depth", "Skeet", "Manning", "/b/1.pdf"));
            dal.InsertNewBook(Book("2", "The Art of Computer Programming", "Knuth", "Addison", "/b/2.pdf"));
            dal.InsertNewBook(Book("3", "Java Puzzlers", "Bloch, Gafter", "Addison"));
            dal.InsertNewBook(Book("4", "Untagged Notes", "Knuth", ""));
            dal.UpdateBookTags(new List<string> { "programming" }, "2");
            dal.UpdateBookTags(new List<string> { "Java", "Puzzles" }, "3");
            dal.UpdateBookTags(new List<string> { "CSharp" }, "1");

            // Each word of two letters or more must match the title, an author or the publisher.
            Assert.Equal("1", Isbns(dal.SearchBooks("depth")));
            // Matching ignores case and covers authors, so both books of that author are found.
            Assert.Equal("2,4", Isbns(dal.SearchBooks("knuth")));
            // Results are ordered by title: book 3's title sorts before book 2's.
            Assert.Equal("3,2", Isbns(dal.SearchBooks("addison")));
            // Words combine as AND, so both must match the same book.
            Assert.Equal("3", Isbns(dal.SearchBooks("gafter addison")));
            // 'C' has one letter and is ignored; the other two words both match book 1.
            Assert.Equal("1", Isbns(dal.SearchBooks("C depth manning")));
            // Words that match different books give no result.
            Assert.Empty(dal.SearchBooks("skeet addison"));
            // No word of two letters or more: every book.
            Assert.Equal("1,3,2,4", Isbns(dal.SearchBooks("")));
            // 'C' and '#' are single characters, so no filter applies.
            Assert.Equal("1,3,2,4", Isbns(dal.SearchBooks("C #")));

            // Tag matching ignores case, and the extra list adds books with those tags while a
            // blank entry adds nothing: 'Programming' gives 2, 'java' adds 3, and title order puts
            // 3 first.
            Assert.Equal("3,2", Isbns(dal.FilterBooksByTag("Programming", new List<string> { "java", " " })));
            Assert.Equal("2", Isbns(dal.FilterBooksByTagArray("PROGRAMMING", new string[0])));
            // '---' selects books without tags, which here is only book 4.
            Assert.Equal("4", Isbns(dal.FilterBooksByTag("---", null)));
            // 'All' applies no tag filter.
            Assert.Equal("1,3,2,4", Isbns(dal.FilterBooksByTag("All", null)));
            Assert.Equal("1,3,2,4", Isbns(dal.GetAllBooks()));

            // Sorted, each author once, taken apart from the combined author fields.
            Assert.Equal(new[] { "Bloch", "Gafter", "Knuth", "Skeet" }, dal.GetAuthorsList());
            // Book 4's empty publisher is left out.
            Assert.Equal(new[] { "Addison", "Manning" }, dal.GetPublishersList());
            Assert.Equal(new[] { "2", "4" }, dal.getBooksByAuthors("Knuth").Select(b => b.ISBN).OrderBy(s => s));
            Assert.Equal(new[] { "2", "3" }, dal.getBooksByPublisher("Addison").Select(b => b.ISBN).OrderBy(s => s));
            // An empty author name matches no book.
            Assert.Empty(dal.getBooksByAuthors(""));
        }

        [Fact]
        public void ReplaceIsbnMovesRowsAndThumbnail()
        {
            LibraryDal dal = new LibraryDal();
            dal.InsertNewBook(Book("old", "Book", "Ann", "Pub", "*/b/book.pdf"));
            dal.AddTagForBook("Fiction", "old");
            File.WriteAllText(thumbs + "old.jpg", "cover");

            // The book's paths, authors and tags move to the new key, and old.jpg is renamed to
            // new.jpg.
            dal.ReplaceBookISBN("old", "new");

            Assert.False(dal.IsBookExists("old"));
            Assert.False(File.Exists(thumbs + "old.jpg"));
            DbBook b = dal.GetBookByISBN("new", true);
            Assert.Equal(thumbs + "new.jpg", b.ImagePath);
            Assert.Equal("cover", File.ReadAllText(b.ImagePath));
            Assert.Equal("/b/book.pdf", b.Paths.DefaultPathItem.File);
            Assert.Equal(new[] { "Ann" }, b.AuthorsList);
            Assert.Equal("Fiction", b.Tags.Single().Label);
            // GetAllBooks also builds ImagePath from the new ISBN.
            Assert.Equal(thumbs + "new.jpg", dal.GetAllBooks().Single().ImagePath);
        }

        [Fact]
        public void UpdateKeepsTagsAndDeleteRemovesEverything()
        {
            LibraryDal dal = new LibraryDal();
            dal.InsertNewBook(Book("5", "Draft", "Ann", "Pub", "*/b/draft.pdf"));
            dal.AddTagForBook("Work", "5");
            File.WriteAllText(thumbs + "5.jpg", "cover");

            // Update replaces the title, publisher, authors and paths but leaves the tags alone.
            dal.UpdateExistingBook(Book("5", "Final", "Bob, Cy", "Press", "/b/final.pdf", "*/b/final.chm"));
            DbBook b = dal.GetBookByISBN("5", true);
            Assert.Equal("Final", b.Title);
            Assert.Equal("Press", b.Publication);
            Assert.Equal(new[] { "Bob", "Cy" }, b.AuthorsList);
            Assert.Equal(new[] { "/b/final.pdf:False", "/b/final.chm:True" }, b.Paths.Select(p => p.File + ":" + p.IsDefault));
            Assert.Equal("Work", b.Tags.Single().Label);

            dal.RemoveTagFromBook("Work", "5");
            Assert.Empty(dal.GetBookByISBN("5", true).Tags);
            dal.AddTagForBook("Work", "5");

            // Deleting removes the book row, its paths, its authors and its thumbnail; the
            // re-insert below shows the re-added tag went too.
            dal.DeleteBook("5");
            Assert.False(dal.IsBookExists("5"));
            Assert.Null(dal.GetBookByISBN("5"));
            Assert.False(dal.IsFileInPathTable("/b/final.chm"));
            Assert.DoesNotContain("Bob", dal.GetAuthorsList());
            Assert.False(File.Exists(thumbs + "5.jpg"));

            // The ISBN added again starts with nothing of the deleted book.
            dal.InsertNewBook(Book("5", "Again", "Dee", "Pub"));
            b = dal.GetBookByISBN("5", true);
            Assert.Equal(new[] { "Dee" }, b.AuthorsList);
            Assert.Empty(b.Tags);
            Assert.Empty(b.Paths);
        }

        [Fact]
        public void MonitoredFoldersAndExtensionsAreReplaced()
        {
            LibraryDal dal = new LibraryDal();
            Assert.Empty(dal.GetMonitoredDirs());
            // Each call replaces the whole list, so the folder given only in the first call is
            // gone; a fresh instance reads the stored result.
            dal.SetMonitoredDirs(new List<string> { "/home/a/books", "/mnt/library" });
            dal.SetMonitoredDirs(new List<string> { "/mnt/library", "/srv/ebooks" });
            Assert.Equal(new[] { "/mnt/library", "/srv/ebooks" }, new LibraryDal().GetMonitoredDirs());

            // Extensions come back in the order they were given.
            dal.BooksFileExtensions = new List<string> { ".epub", ".pdf" };
            Assert.Equal(new[] { ".epub", ".pdf" }, dal.BooksFileExtensions);
        }

        [Fact]
        public void OldLayoutIsMigratedOnOpen()
        {
            // Writes an older-layout books.db before any LibraryDal opens it: authors sit in one
            // column, paths have no default flag, and tags are keyed by ISBN.
            using (SQLiteConnection con = new SQLiteConnection("Data Source=books.db"))
            {
                con.Open();
                SQLiteCommand cmd = new SQLiteCommand(con);
                cmd.CommandText = "CREATE TABLE books (ISBN VARCHAR(15) PRIMARY KEY, Title VARCHAR(256), Authors VARCHAR(256), Publication VARCHAR(256));"
                    + "CREATE TABLE paths (ISBN VARCHAR(15), file VARCHAR(256));"
                    + "CREATE TABLE tags (ISBN VARCHAR(15), Tag VARCHAR(15));"
                    + "INSERT INTO books VALUES ('10', 'Old Book', 'Kernighan, Ritchie', 'Prentice');"
                    + "INSERT INTO books VALUES ('11', 'Lone', 'Ann', 'Pub');"
                    + "INSERT INTO paths VALUES ('10', '/b/old.pdf');"
                    + "INSERT INTO paths VALUES ('10', '/b/old.chm');"
                    + "INSERT INTO tags VALUES ('10', 'C');";
                cmd.ExecuteNonQuery();
            }

            // Opening upgrades the old layout: authors are split, a book's first path becomes its
            // default, and tag labels are kept.
            LibraryDal dal = new LibraryDal();
            DbBook b = dal.GetBookByISBN("10", true);
            Assert.Equal("Old Book", b.Title);
            Assert.Equal("Prentice", b.Publication);
            Assert.Equal(new[] { "Kernighan", "Ritchie" }, b.AuthorsList);
            Assert.Equal(new[] { "/b/old.pdf:True", "/b/old.chm:False" }, b.Paths.Select(p => p.File + ":" + p.IsDefault));
            Assert.Equal("C", b.Tags.Single().Label);
            Assert.Equal(new[] { "Ann", "Kernighan", "Ritchie" }, dal.GetAuthorsList());
            // Book 11 comes first because its title sorts first.
            Assert.Equal("11,10", Isbns(dal.GetAllBooks()));

            // The migrated database takes new books in the new layout.
            dal.InsertNewBook(Book("12", "New", "Bob", "Pub", "*/b/new.pdf"));
            // Read back through a fresh instance, after the insert into the upgraded file.
            Assert.Equal(new[] { "Bob" }, new LibraryDal().GetBookByISBN("12").AuthorsList);
        }
    }
}
