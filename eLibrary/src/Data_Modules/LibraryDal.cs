/*
 * Stores and queries an e-book library in a SQLite file: books, their authors, tags and file
 * paths, plus the watched directories and the accepted file extensions. One connection, opened by
 * the constructor, is shared by every method. Each method builds its own command on it, reads with
 * a data reader and closes the reader before returning. CreateFirstTimeDb must run before the
 * schema is used: it creates missing tables, seeds defaults, inserts a sentinel book row and
 * upgrades older layouts. The ISBN ties the books, authors, tags and paths tables together, and
 * deletes, renames and updates touch each table by ISBN in turn, with no transaction. Cover
 * thumbnails are files named after the ISBN in the configured thumbs folder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DataObjects;
using System.Data.SQLite;
using System.IO;
using System.Diagnostics;
namespace eLibrary.Data_Modules
{
    public class LibraryDal
    {
        /// <summary>
        /// Default database file name, used as the default argument of CreateFirstTimeDb. As a bare
        /// relative name it resolves against the process's current directory.
        /// </summary>
        public const string DataSourcePath = "books.db";
        /// <summary>
        /// ISBN of a sentinel row in books. Paths stored under it mark files as known without
        /// making them a book, and SearchBooks, GetAllBooks_Old and FilterBooksByTag exclude it by
        /// ISBN. GetAllBooks_Old, FilterBooksByTag and CreateFirstTimeDb write the same value as a
        /// literal, so all of them must change together.
        /// </summary>
        const string IgnoreIsbn = "X9X9X9X9X";
        /// <summary>
        /// The one open connection used by every method. CreateFirstTimeDb replaces it with its own
        /// connection and closes that connection, so the constructors assign a fresh open
        /// connection afterwards.
        /// </summary>
        private SQLiteConnection mDBcon = null;

        /// <summary>
        /// With attemptCreate false the schema is taken as already present, and no table is created
        /// or upgraded.
        /// </summary>
        public LibraryDal(string path, bool attemptCreate)
        {
            // CreateFirstTimeDb leaves mDBcon closed, which is why a new connection is opened
            // below instead of reusing the field.
            if (attemptCreate)
                CreateFirstTimeDb(path);

            mDBcon = new SQLiteConnection();
            mDBcon.ConnectionString = "Data Source=" + path;
            mDBcon.Open();
        }
 
        /// <summary>
        /// Always runs the create-and-upgrade pass on DataSourcePath, then opens the same file.
        /// </summary>
        public LibraryDal()
        {
            CreateFirstTimeDb();

            mDBcon = new SQLiteConnection();
            mDBcon.ConnectionString = "Data Source=books.db";
            mDBcon.Open();
        }

        /// <summary>
        /// The connection is closed only when the finalizer runs; the connection's own finalizer
        /// may have disposed it already, and Close then throws.
        /// </summary>
        ~LibraryDal()
        {
            if (mDBcon != null)
                try { mDBcon.Close(); } catch (ObjectDisposedException) { }
        }


        /// <summary>
        /// Accepted file extensions, one per row of booksfiletype. The getter returns them in the
        /// order SQLite yields them, and the setter replaces the whole table.
        /// </summary>
        public List<string> BooksFileExtensions
        {

            get
            {
                List<string> list = new List<string>();

                SQLiteCommand cmd = new SQLiteCommand(mDBcon);
                cmd.CommandText = "SELECT * FROM booksfiletype";
                SQLiteDataReader reader = cmd.ExecuteReader();
                // An empty table gives an empty list, not null.
                if (reader.HasRows == false)
                {
                    reader.Close();
                    return list;
                }

                while (reader.Read())
                {
                    list.Add(reader.GetValue(0).ToString());
                }
                
                reader.Close();

                return list;
            }
            set
            {
                SQLiteCommand cmd = new SQLiteCommand(mDBcon);
                // Every stored extension is removed first, so the list passed in becomes the full
                // set. If that list is empty the table stays empty, and the next CreateFirstTimeDb
                // sees a count of zero and seeds the nine defaults again.
                cmd.CommandText = "DELETE FROM booksfiletype";
                cmd.ExecuteNonQuery();

                foreach (string s in value)
                {

                    cmd.CommandText = "INSERT INTO booksfiletype VALUES (@Extension)";
                    // The same command is reused for each insert, so the previous row's parameter
                    // is cleared before the new one is added. Duplicates in value are stored as
                    // separate rows.
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add(new SQLiteParameter("@Extension", s));
                    cmd.ExecuteNonQuery();
                }
            }
        }


        /// <summary>
        /// Inserts in list order through InsertNewBook. A duplicate ISBN throws
        /// DalExceptionISBNExists and stops the loop, and books earlier in the list stay inserted.
        /// </summary>
        public void InsertBooks(List<DbBook> books)
        {
            foreach (DbBook b in books)
                InsertNewBook(b);
        }


       

        /// <summary>
        /// Free-text search over title, author and publisher. The pattern is split on spaces. Each
        /// token of two or more characters must match at least one of the three columns as a
        /// substring, and every such token must match. Results are sorted by title.
        /// </summary>
        public List<DbBook> SearchBooks(string pattern)
        {
            List<DbBook> books = new List<DbBook>();


            // RemoveEmptyEntries drops the empty strings that repeated spaces would produce. An
            // empty or all-space pattern gives no tokens.
            string[] tokens = pattern.Split(new string[] { " " }, System.StringSplitOptions.RemoveEmptyEntries);


            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT DISTINCT books.* FROM books");
            // The LEFT JOIN yields one row per author, and books with no authors still appear.
            // DISTINCT books.* folds the per-author rows back into one row per book.
            sb.Append(" LEFT JOIN authors ON books.ISBN = authors.ISBN");
            sb.Append(" WHERE");


            bool bFirstToken = true;
            int tokenIndex = 0;
            foreach (string token in tokens)
            {
                // One-character tokens are skipped without using up a parameter number. Example:
                // "a linear algebra" keeps "linear" as @token1 and "algebra" as @token2, giving
                // two parenthesised groups joined by AND.
                if (token.Length < 2)
                    continue;

                if (bFirstToken == false)
                    sb.Append(" AND ");

                tokenIndex++;
                // Each token is bound as a numbered parameter wrapped in % signs, so LIKE matches
                // it anywhere in the column. The token text is never pasted into the SQL.
                string paramName = "@token" + tokenIndex.ToString();
                sb.Append(" ( books.Title like " + paramName);
                sb.Append(" OR authors.Author like " + paramName);
                sb.Append(" OR books.Publication like " + paramName + " ) ");
                cmd.Parameters.Add(new SQLiteParameter(paramName, "%" + token + "%"));

                bFirstToken = false;
            }

            // Keeps the sentinel ignore row out of the results; with no token it is the only
            // condition, so every book matches.
            sb.Append((bFirstToken ? "" : " AND") + " books.ISBN <> '"+IgnoreIsbn +"' ");
            sb.Append(" ORDER BY books.Title");

            cmd.CommandText = sb.ToString();
            
            SQLiteDataReader reader = cmd.ExecuteReader();


            while (reader.Read())
            {
                DbBook b = new DbBook();
                // Column positions follow the books layout that CreateFirstTimeDb settles on:
                // ISBN, Title, Publication, PublishDate, Description.
                b.ISBN = reader.GetValue(0).ToString();
                b.Title = reader.GetValue(1).ToString();
                // Authors come from a separate query per book, not from the joined row. A book
                // matched through one author therefore still carries all its authors.
                b.AuthorsList = GetBookAuthorList(b.ISBN);
                b.Publication = reader.GetValue(2).ToString();

                DateTime dt;
                // PublishDate is stored as text. Anything that does not parse, including an empty
                // value, becomes DateTime.MinValue.
                bool bParseDtOk = DateTime.TryParse(reader.GetValue(3).ToString(), out dt);
                if (!bParseDtOk)
                    dt = DateTime.MinValue;
                b.PublishDate = dt;
                b.Description = reader.GetValue(4).ToString();

                // A thumbnail exists only as a file named ISBN.jpg in the thumbs folder. Without
                // it ImagePath is empty here, unlike GetBookByISBN, which points at blank.jpg.
                if (File.Exists(SettingsDal.Settings.Library.CoverImageThumbsPath + b.ISBN + ".jpg"))
                    b.ImagePath = SettingsDal.Settings.Library.CoverImageThumbsPath + b.ISBN + ".jpg";
                else
                    b.ImagePath = string.Empty;

                books.Add(b);
            }

            reader.Close();
            return books;
        }


        /// <summary>
        /// Removes the book, its tags, its paths and its authors. A failed thumbnail delete is only
        /// traced, so the database rows are still gone.
        /// </summary>
        public void DeleteBook(string ISBN)
        {

             // One command carries the @ISBN parameter through all four deletes, and only
             // CommandText changes between executions. Tags are removed here, unlike in
             // UpdateExistingBook.
             SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            cmd.Parameters.Add(new SQLiteParameter("@ISBN", ISBN));
            cmd.CommandText = "DELETE FROM books WHERE ISBN=@ISBN";
            cmd.ExecuteNonQuery();

            cmd.CommandText = "DELETE FROM tags WHERE ISBN=@ISBN";
            cmd.ExecuteNonQuery();

            cmd.CommandText = "DELETE FROM paths WHERE ISBN=@ISBN";
            cmd.ExecuteNonQuery();

            cmd.CommandText = "DELETE FROM authors WHERE ISBN=@ISBN";
            cmd.ExecuteNonQuery();

            if (File.Exists(SettingsDal.Settings.Library.CoverImageThumbsPath + ISBN + ".jpg"))
            {
                try
                {
                    File.Delete(SettingsDal.Settings.Library.CoverImageThumbsPath + ISBN + ".jpg");
                }
                catch (IOException e)
                {
                    Trace.WriteLine("Error deleteing book's thumbnail: " + e.Message);
                }
            }

        }

        /// <summary>
        /// Paths for one ISBN, whatever their IsDefault flag. Rows with an empty file name are
        /// dropped.
        /// </summary>
        public DbPathTable GetPathListByISBN(string ISBN)
        {
            DbPathTable list = new DbPathTable();

            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            
            cmd.CommandText = "SELECT file, IsDefault FROM paths WHERE paths.ISBN=@ISBN";
            cmd.Parameters.Add(new SQLiteParameter("@ISBN", ISBN));

            SQLiteDataReader reader = cmd.ExecuteReader();
            if(reader.HasRows == false)
            {
                reader.Close();
                return list;
            }

            while (reader.Read())
            {
                DbPath newPath = new DbPath();
                newPath.File = reader.GetValue(0).ToString();
                // IsDefault is read back as text and parsed with bool.Parse, so the stored value
                // must render as a boolean word. Anything else throws FormatException.
                newPath.IsDefault = bool.Parse(reader.GetValue(1).ToString());

                if (newPath.File != string.Empty)
                    list.Add(newPath);
            }

            reader.Close();
            return list;
        }

        /// <summary>
        /// Every distinct author name across all books, sorted by name. Names are returned trimmed,
        /// and blank or all-space names are skipped.
        /// </summary>
        public List<string> GetAuthorsList()
        {
            List<string> authors = new List<string>();
            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            cmd.CommandText = "SELECT distinct Author FROM Authors order by Author";
            SQLiteDataReader reader = cmd.ExecuteReader();
            if (reader.HasRows == false)
            {
                reader.Close();
                return authors;
            }

            while (reader.Read())
            {
                string s = reader.GetValue(0).ToString().Trim();
                if(s.Length == 0)
                    continue;
                authors.Add(s);
            }

            reader.Close();
            return authors;
        }

        /// <summary>
        /// Books whose Publication equals the argument exactly. Each hit is loaded through
        /// GetBookByISBN, so results carry paths and a thumbnail path but no tags. A null or empty
        /// publisher gives an empty list without running a query.
        /// </summary>
        public List<DbBook> getBooksByPublisher(string Publisher)
        {
            List<DbBook> list = new List<DbBook>();
            if (Publisher == null || Publisher.Length == 0)
                return list;
            
            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            cmd.CommandText = "SELECT ISBN FROM books WHERE Publication=@Publisher";
            cmd.Parameters.Add(new SQLiteParameter("@Publisher", Publisher));

            SQLiteDataReader reader = cmd.ExecuteReader();
            if (reader.HasRows == false)
            {
                reader.Close();
                return list;
            }

            while (reader.Read())
            {
                string ISBN = reader.GetValue(0).ToString().Trim();
                list.Add(GetBookByISBN(ISBN));
            }

            reader.Close();
            return list;
        }

        /// <summary>
        /// Books listed under the given author in the authors table, matched exactly. Each hit is
        /// loaded through GetBookByISBN, as in getBooksByPublisher.
        /// </summary>
        public List<DbBook> getBooksByAuthors(string Author)
        {
            List<DbBook> list = new List<DbBook>();
            if (Author == null || Author.Length == 0)
                return list;

            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            cmd.CommandText = "SELECT ISBN FROM authors WHERE Author=@Author";
            cmd.Parameters.Add(new SQLiteParameter("@Author", Author));

            SQLiteDataReader reader = cmd.ExecuteReader();
            if (reader.HasRows == false)
            {
                reader.Close();
                return list;
            }

            while (reader.Read())
            {
                string ISBN = reader.GetValue(0).ToString().Trim();
                list.Add(GetBookByISBN(ISBN));
            }

            reader.Close();
            return list;
        }
   
        /// <summary>
        /// Renames the ISBN in all four tables and then moves the thumbnail, if the book has one.
        /// File.Move throws if the new name already exists, and by then the tables are already
        /// updated.
        /// </summary>
        public void ReplaceBookISBN(string OldISBN, string NewISBN)
        {
            SQLiteCommand cmd = new SQLiteCommand(mDBcon);

            // Both parameters are bound once and reused by all four UPDATE statements.
            cmd.Parameters.Add(new SQLiteParameter("@NewISBN", NewISBN));
            cmd.Parameters.Add(new SQLiteParameter("@OldISBN", OldISBN));

            cmd.CommandText = "UPDATE books SET ISBN=@NewISBN where ISBN=@OldISBN";
            cmd.ExecuteNonQuery();

            cmd.CommandText = "UPDATE paths SET ISBN=@NewISBN where ISBN=@OldISBN";
            cmd.ExecuteNonQuery();

            cmd.CommandText = "UPDATE tags SET ISBN=@NewISBN where ISBN=@OldISBN";
            cmd.ExecuteNonQuery();

            cmd.CommandText = "UPDATE authors SET ISBN=@NewISBN where ISBN=@OldISBN";
            cmd.ExecuteNonQuery();

            string oldThumb = System.IO.Path.Combine(SettingsDal.Settings.Library.CoverImageThumbsPath, OldISBN + ".jpg");
            if (File.Exists(oldThumb))
                File.Move(oldThumb,
                System.IO.Path.Combine(SettingsDal.Settings.Library.CoverImageThumbsPath,NewISBN + ".jpg"));

        }

        /// <summary>
        /// Distinct publishers across all books, sorted, with names trimmed and blanks skipped. The
        /// sentinel row has a NULL publication, which reads back as an empty string and is
        /// therefore skipped.
        /// </summary>
        public List<string> GetPublishersList()
        {
            List<string> publishers = new List<string>();
            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            cmd.CommandText = "SELECT distinct Publication FROM books order by Publication";
            SQLiteDataReader reader = cmd.ExecuteReader();
            if (reader.HasRows == false)
            {
                reader.Close();
                return publishers;
            }

            while (reader.Read())
            {
                string s = reader.GetValue(0).ToString().Trim();
                if (s.Length == 0)
                    continue;
                publishers.Add(s);
            }

            reader.Close();
            return publishers;
        }

        /// <summary>
        /// ISBN is the primary key of books, so the count is 0 or 1, and any nonzero count returns
        /// true.
        /// </summary>
        public bool IsBookExists(string ISBN)
        {
            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            cmd.CommandText = "SELECT COUNT(*) FROM books WHERE ISBN=@ISBN";
            cmd.Parameters.Add(new SQLiteParameter("@ISBN", ISBN));
            int result = int.Parse(cmd.ExecuteScalar().ToString());
            if (result == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Creates the thumbs folder, opens its own connection to path, creates missing tables,
        /// seeds defaults, adds the sentinel row and upgrades older layouts, then closes that
        /// connection. Each step checks the current state before acting, so the method can run at
        /// every start against an existing file.
        /// </summary>
        public void CreateFirstTimeDb(string path = DataSourcePath)
        {
            //
            // Create icons directory if it doesn't exists
            //
            if(!Directory.Exists(SettingsDal.Settings.Library.CoverImageThumbsPath))
                Directory.CreateDirectory(SettingsDal.Settings.Library.CoverImageThumbsPath);

            // Assigned to the field so that IsBookExists, GetAllBooks_Old and the other helpers
            // called below use this connection, to the path the constructor was given.
            mDBcon = new SQLiteConnection();
            mDBcon.ConnectionString = "Data Source=" + path;
            mDBcon.Open();

            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            // A fresh books table starts with three columns, and PublishDate and Description are
            // added by the probes further down. A new file and an upgraded file therefore end with
            // the same five columns in the same order.
            cmd.CommandText = "CREATE TABLE IF NOT EXISTS books (ISBN VARCHAR(15) PRIMARY KEY, Title VARCHAR(256), Publication VARCHAR(256));";
            cmd.ExecuteNonQuery();
   
            cmd.CommandText = "CREATE TABLE IF NOT EXISTS tags (ISBN VARCHAR(15), Tag VARCHAR(15));";
            cmd.ExecuteNonQuery();

            cmd.CommandText = "CREATE TABLE IF NOT EXISTS paths (ISBN VARCHAR(15), file VARCHAR(256));";
            cmd.ExecuteNonQuery();

            cmd.CommandText = "CREATE TABLE IF NOT EXISTS monitor (directory VARCHAR(300));";
            cmd.ExecuteNonQuery();

            cmd.CommandText = "CREATE TABLE IF NOT EXISTS booksfiletype (extension VARCHAR(10));";
            cmd.ExecuteNonQuery();

            //
            // setup default file types if this is the first time we create this database
            //
            cmd.CommandText = "SELECT COUNT(*) FROM booksfiletype";
            // The nine default extensions are seeded only when the table is empty, so a user's own
            // list is kept across starts.
            if (int.Parse(cmd.ExecuteScalar().ToString()) == 0)
            {
                cmd.CommandText = "INSERT INTO booksfiletype VALUES('.pdf')";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO booksfiletype VALUES('.djvu')";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO booksfiletype VALUES('.chm')";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO booksfiletype VALUES('.mobi')";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO booksfiletype VALUES('.bbeb')";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO booksfiletype VALUES('.txt')";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO booksfiletype VALUES('.doc')";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO booksfiletype VALUES('.docx')";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO booksfiletype VALUES('.rtf')";
                cmd.ExecuteNonQuery();
            }

            // The sentinel book row carries only its ISBN, and its other columns are NULL.
            if (!IsBookExists(IgnoreIsbn))
            {
                cmd.CommandText = "INSERT INTO books (ISBN) VALUES('X9X9X9X9X')";
                cmd.ExecuteNonQuery();
            }


            // Selecting count of a missing column throws SQLiteException, and that exception is
            // the signal to add the column. The same probe is used for Description below and for
            // IsDefault on paths.
            try
            {
                cmd.CommandText = "SELECT count(PublishDate) from books";
                cmd.ExecuteScalar();
            }
            catch (SQLiteException)
            {
                cmd.CommandText = "ALTER TABLE books ADD COLUMN PublishDate DateTime;";
                cmd.ExecuteNonQuery();
            }

            try
            {
                cmd.CommandText = "SELECT count(Description) from books";
                cmd.ExecuteScalar();
            }
            catch (SQLiteException)
            {
                cmd.CommandText = "ALTER TABLE books ADD COLUMN Description ntext;";
                cmd.ExecuteNonQuery();
            }

            // The authors table must exist before the migration below, which writes authors for
            // each old book, and before GetAllBooks, which reads them.
            cmd.CommandText = "CREATE TABLE IF NOT EXISTS authors (Author VARCHAR(40) , ISBN VARCHAR(15));";
            cmd.ExecuteNonQuery();

            try
            {

                // This select fails when books has no Authors column, and control then goes to the
                // empty catch, skipping the whole migration. Only databases with the older layout
                // get past it.
                cmd.CommandText = "SELECT Authors from books";
                cmd.ExecuteReader().Close();

                //
                // need to convet Authors in books to books->Authors one line -> multilines
                //
                List<DbBook> lstBooks = GetAllBooks_Old();
                // GetAllBooks_Old reads the older layout with Authors as the third column. Each
                // author of each book other than the sentinel becomes its own row in authors.
                foreach (DbBook book in lstBooks)
                {
                    foreach (string author in book.AuthorsList)
                        InsertAuthorForBook(author, book.ISBN);
                }

                //
                // ok, all is good remove the column
                //
                cmd.CommandText = "CREATE TEMPORARY TABLE books_backup(ISBN VARCHAR(15) PRIMARY KEY, Title VARCHAR(256), Publication VARCHAR(256), PublishDate DateTime, Description ntext);";
                // The books table is rebuilt without the Authors column. Rows are copied into a
                // temporary table with the five kept columns, books is dropped and recreated, and
                // the rows are copied back. Any SQLiteException in these steps also lands in the
                // empty catch, and the steps already run stay applied.
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO books_backup SELECT ISBN, Title, Publication, PublishDate, Description FROM books;";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "DROP TABLE books;";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "CREATE TABLE books(ISBN VARCHAR(15) PRIMARY KEY, Title VARCHAR(256), Publication VARCHAR(256), PublishDate DateTime, Description ntext);";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO books SELECT * FROM books_backup;";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "DROP TABLE books_backup;";
                cmd.ExecuteNonQuery();


            }
            catch (SQLiteException) { }

            try
            {
                // Same probe as above. A paths table created with two columns gets IsDefault added
                // here.
                cmd.CommandText = "SELECT count(IsDefault) from paths";
                cmd.ExecuteScalar();
            }
            catch (SQLiteException)
            {
                // The new column starts NULL. The UPDATE sets every row to false so that no row is
                // left without a flag.
                cmd.CommandText = "ALTER TABLE paths ADD COLUMN IsDefault bool;";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "UPDATE paths SET IsDefault=@False";
                cmd.Parameters.Add(new SQLiteParameter("@False", false));
                cmd.ExecuteNonQuery();

                //
                // We need to set the first path as the default path
                //
                List<DbBook> lstBooks = GetAllBooks();
                // For each book, the first path in the order GetBookByISBN returns them becomes
                // the default, and books without paths are left with none. UpdateBookPaths deletes
                // that book's paths and reinserts them with the new flags.
                foreach (DbBook b in lstBooks)
                {
                    DbBook book = GetBookByISBN(b.ISBN);
                    if (book.Paths.Count > 0)
                    {
                        book.Paths[0].IsDefault = true;
                        UpdateBookPaths(book.Paths, book.ISBN);
                    }
                }
            }


            // Closes the connection made above. The field now holds a closed connection until a
            // constructor assigns a new one.
            mDBcon.Close();
        }

        /// <summary>
        /// Adds one author row. A null ISBN or author, or an author that is empty after trimming,
        /// is ignored. Authors are stored trimmed, and the VALUES order matches the table's Author,
        /// ISBN columns.
        /// </summary>
        public void InsertAuthorForBook(string Author, string ISBN)
        {
            if (ISBN == null || Author == null)
                return;
 
            if (Author.Trim().Length == 0)
                return;

            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            cmd.CommandText = "INSERT INTO authors VALUES(@Author, @ISBN)";
            cmd.Parameters.Add(new SQLiteParameter("@ISBN", ISBN));
            cmd.Parameters.Add(new SQLiteParameter("@Author", Author.Trim()));

            // An insert that does not report one affected row is only traced, and nothing is
            // thrown.
            if (1 != cmd.ExecuteNonQuery())
            {
                Trace.WriteLine("Failed inserting new row to authors table");
            }
        }

        /// <summary>
        /// Authors of one book in the order SQLite returns them. A null or empty ISBN gives an
        /// empty list without a query.
        /// </summary>
        private List<string> GetBookAuthorList(string ISBN)
        {
            List<string> authors = new List<string>();

            if (ISBN == null || ISBN.Length == 0)
                return authors;

            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            cmd.CommandText = "SELECT Author FROM Authors WHERE ISBN=@ISBN";
            cmd.Parameters.Add(new SQLiteParameter("@ISBN", ISBN));

            SQLiteDataReader reader = cmd.ExecuteReader();
            if (reader.HasRows == false)
            {
                reader.Close();
                return authors;
            }

            while (reader.Read())
            {
                authors.Add(reader.GetValue(0).ToString());
            }

            reader.Close();
            return authors;
        }


        /// <summary>
        /// Watched directories, one per row of monitor, returned as stored.
        /// </summary>
        public List<string> GetMonitoredDirs()
        {
            List<string> paths = new List<string>();

            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            cmd.CommandText = "SELECT * FROM monitor";
            SQLiteDataReader reader = cmd.ExecuteReader();
            if (reader.HasRows == false)
            {
                reader.Close();
                return paths;
            }

            while (reader.Read())
            {
                paths.Add(reader.GetValue(0).ToString());
            }

            reader.Close();
            return paths;
        }

        /// <summary>
        /// True when any paths row has exactly this file, whichever book owns it. Files stored
        /// under the sentinel ISBN through AddToIgnorePaths count too.
        /// </summary>
        public bool IsFileInPathTable(string FullPath)
        {

            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            cmd.CommandText = "SELECT * from paths where file=@FILEPATH";
            cmd.Parameters.Add(new SQLiteParameter("FILEPATH", FullPath));

            SQLiteDataReader reader = cmd.ExecuteReader();
            if (!reader.HasRows)
            {
                reader.Close();
                return false;
            }

            reader.Close();
            return true;
        }

        /// <summary>
        /// Works like the BooksFileExtensions setter: existing rows are deleted, then each
        /// directory is inserted, with the parameter list cleared between rows.
        /// </summary>
        public void SetMonitoredDirs(List<string> paths)
        {
            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            cmd.CommandText = "DELETE FROM monitor";
            cmd.ExecuteNonQuery();

            foreach (string s in paths)
            {
                cmd.CommandText = "INSERT INTO monitor VALUES (@Directory)";
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SQLiteParameter("@Directory", s));
                cmd.ExecuteNonQuery();
            }
        }

        #region Books Management
        /// <summary>
        /// Rewrites a book by deleting its books, paths and authors rows and inserting it again
        /// with InsertNewBook. Tags are not deleted, so they survive the update. If the insert
        /// throws, the deleted rows are not restored.
        /// </summary>
        public void UpdateExistingBook(DbBook item)
        {
            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            cmd.Parameters.Add(new SQLiteParameter("@ISBN", item.ISBN));

            cmd.CommandText = "DELETE FROM books WHERE ISBN=@ISBN";
            int result = cmd.ExecuteNonQuery();

            cmd.CommandText = "DELETE FROM paths WHERE ISBN=@ISBN";
            result = cmd.ExecuteNonQuery();

            cmd.CommandText = "DELETE FROM authors WHERE ISBN=@ISBN";
            result = cmd.ExecuteNonQuery();

            InsertNewBook(item);
        }

        /// <summary>
        /// Inserts the books row, then one authors row per entry in AuthorsList and one paths row
        /// per DbPath. Only the books insert can throw; author and path failures are traced and the
        /// loops continue.
        /// </summary>
        public void InsertNewBook(DbBook newItem)
        {
            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            cmd.CommandType = System.Data.CommandType.Text;
            // The VALUES order must match the five-column books layout set up by
            // CreateFirstTimeDb.
            cmd.CommandText = "INSERT INTO books VALUES(@ISBN, @Title, @Publication, @PublishDate, @Description)";
            cmd.Parameters.Add(new SQLiteParameter("@ISBN", newItem.ISBN));
            cmd.Parameters.Add(new SQLiteParameter("@Title", newItem.Title));
            cmd.Parameters.Add(new SQLiteParameter("@Publication", newItem.Publication));
            // The date is stored as yyyy-MM-dd text, so the time of day is dropped. For example, 5
            // March 2009 at 14:30 is stored as 2009-03-05 and read back as midnight, and
            // DateTime.MinValue is stored as 0001-01-01.
            cmd.Parameters.Add(new SQLiteParameter("@PublishDate", newItem.PublishDate.ToString("yyyy-MM-dd")));
            cmd.Parameters.Add(new SQLiteParameter("@Description", newItem.Description));

            try
            {
                if (1 != cmd.ExecuteNonQuery())
                {
                    Trace.WriteLine("Failed inserting new row to books");
                }
            }
            catch (SQLiteException e)
            {
                // A duplicate ISBN is reported as DalExceptionISBNExists. Other failures are
                // thrown again, so no author or path is inserted.
                if (e.ResultCode == SQLiteErrorCode.Constraint)
                {
                    Trace.WriteLine("Trying to insert an ISBN that already exists");
                    throw new DalExceptionISBNExists();
                }
                throw;
            }
            catch
            {
                Trace.WriteLine("Failed inserting new row to books");
                throw;
            }

            // added authors to Authors table
            foreach (string author in newItem.AuthorsList)
                InsertAuthorForBook(author, newItem.ISBN);



            // Each path insert is tried on its own. A failure is traced and the next path is still
            // attempted.
            foreach (DbPath p in newItem.Paths)
            {
                StringBuilder sql1 = new StringBuilder();
                sql1.Append("INSERT INTO paths VALUES(@ISBN, @Path, @IsDefault)");
                cmd.Parameters.Add(new SQLiteParameter("@ISBN", newItem.ISBN));
                cmd.Parameters.Add(new SQLiteParameter("@Path", p.File));
                cmd.Parameters.Add(new SQLiteParameter("@IsDefault", p.IsDefault));
                cmd.CommandText = sql1.ToString();

                try
                {
                    if (1 != cmd.ExecuteNonQuery())
                    {
                        Trace.WriteLine("Failed inserting new row to paths");
                    }
                }
                catch
                {
                    Trace.WriteLine("Failed inserting new row to paths");
                }
            }
                    
        }

        /// <summary>
        /// Same as the two-argument overload, without loading tags.
        /// </summary>
        public DbBook GetBookByISBN(string ISBN)
        {
            return GetBookByISBN(ISBN, false);            
        }

        /// <summary>
        /// Loads one book with its paths, authors and thumbnail, and also its tags when bWithTags
        /// is true. Returns null when the ISBN is not in books.
        /// </summary>
        public DbBook GetBookByISBN(string ISBN, bool bWithTags)
        {
            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            cmd.Parameters.Add(new SQLiteParameter("@ISBN", ISBN));
            // The join lists the paths columns first, so positions 0 to 2 are the path's ISBN,
            // file and IsDefault, and positions 3 to 7 are the books columns. A book with n paths
            // yields n rows. A book with no paths yields none, which the fallback below handles.
            cmd.CommandText = "SELECT * FROM paths INNER JOIN books ON books.ISBN=paths.ISBN WHERE books.ISBN=@ISBN";
            SQLiteDataReader reader = cmd.ExecuteReader();

            if (reader.HasRows == false)
            {
                Trace.WriteLine("Failed fetcing book info for ISBN: " + ISBN);
                reader.Close();

                // The fallback pads three leading columns so the books columns stay at positions 3
                // to 7. The empty string in position 1 tells the loop below that there is no path
                // to add.
                cmd.CommandText = "SELECT NULL, '', NULL, * FROM books WHERE books.ISBN=@ISBN";
                reader = cmd.ExecuteReader();

                if (reader.HasRows == false)
                {
                    Trace.WriteLine("Failed fetcing book info for ISBN: " + ISBN);
                    reader.Close();
                    return null;
                }
            }


            DbBook retItem = new DbBook();
            while (reader.Read())
            {
                // Each row of a multi-path book repeats the same books columns, so the text fields
                // keep the first non-empty value read.
                if (retItem.ISBN.Length == 0)
                    retItem.ISBN = reader.GetValue(3).ToString();

                if (retItem.Title.Length == 0)                    
                    retItem.Title = reader.GetValue(4).ToString();

                if (retItem.Publication.Length == 0)
                    retItem.Publication = reader.GetValue(5).ToString();

                DateTime dt;
                bool bParseDtOk = DateTime.TryParse(reader.GetValue(6).ToString(), out dt);
                if (!bParseDtOk)
                    dt = DateTime.MinValue;
                retItem.PublishDate = dt;

                if (retItem.Description.Length == 0)
                    retItem.Description = reader.GetValue(7).ToString();

                // Authors are queried again for every row, and each query returns the same list
                // for this ISBN.
                retItem.AuthorsList = GetBookAuthorList(retItem.ISBN);

                if (reader.GetValue(1).ToString() != string.Empty)
                {
                    DbPath newPath = new DbPath();
                    newPath.File = reader.GetValue(1).ToString();
                    // IsDefault is parsed with bool.Parse, so, as in GetPathListByISBN, the stored
                    // value must be text that parses as a boolean.
                    newPath.IsDefault = bool.Parse(reader.GetValue(2).ToString());

                    if (newPath.File != string.Empty)
                        retItem.Paths.Add(newPath);
                }

                // Unlike SearchBooks and FilterBooksByTag, a missing thumbnail points ImagePath at
                // blank.jpg in the thumbs folder instead of leaving it empty.
                if (File.Exists(SettingsDal.Settings.Library.CoverImageThumbsPath + retItem.ISBN + ".jpg"))
                    retItem.ImagePath = SettingsDal.Settings.Library.CoverImageThumbsPath + retItem.ISBN + ".jpg";
                else
                    retItem.ImagePath = SettingsDal.Settings.Library.CoverImageThumbsPath+ "blank.jpg";

            }
            reader.Close();

            // Tags are fetched with the same command and its @ISBN parameter, after the main
            // reader is closed.
            if (bWithTags == true)
            {
                cmd.CommandText = "SELECT Tag FROM tags WHERE tags.ISBN=@ISBN";
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    DbTag tag = new DbTag();
                    tag.Label=reader.GetValue(0).ToString();
                    retItem.Tags.Add(tag);
                }
                reader.Close();
            }


            return retItem;
        }

        /// <summary>
        /// Records a file under the sentinel ISBN, so IsFileInPathTable reports it as known while
        /// the book listings that exclude the sentinel never show it.
        /// </summary>
        public void AddToIgnorePaths(DbPath path)
        {
            InsertBookPath(path, IgnoreIsbn);
        }

        /// <summary>
        /// Inserts one paths row. Failures, whether thrown or shown as a row count other than one,
        /// are only traced and never rethrown.
        /// </summary>
        public void InsertBookPath(DbPath path, string ISBN)
        {
            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            StringBuilder sql1 = new StringBuilder();
            sql1.Append("INSERT INTO paths VALUES(@ISBN, @Path, @IsDefault)" );

            cmd.Parameters.Add(new SQLiteParameter("@ISBN", ISBN));
            cmd.Parameters.Add(new SQLiteParameter("@Path", path.File));
            cmd.Parameters.Add(new SQLiteParameter("@IsDefault", path.IsDefault));
            cmd.CommandText = sql1.ToString();

            try
            {
                if (1 != cmd.ExecuteNonQuery())
                {
                    Trace.WriteLine("Failed inserting new row to paths");
                }
            }
            catch
            {
                Trace.WriteLine("Failed inserting new row to paths");
            }

        }

        public void InsertBookPaths(List<DbPath> paths, string ISBN)
        {
            foreach (DbPath path in paths)
            {
                // Lets the UI process pending window messages between inserts so a long list does
                // not freeze the form. Other event handlers can therefore run while the loop is in
                // progress.
                Application.DoEvents();
                InsertBookPath(path, ISBN);
            }
        }

        /// <summary>
        /// Replaces one book's paths: existing rows for the ISBN are deleted, then each entry is
        /// inserted through InsertBookPath with its own IsDefault flag. An empty list leaves the
        /// book with no paths.
        /// </summary>
        public void UpdateBookPaths(List<DbPath> paths, string ISBN)
        {
            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            cmd.CommandText = "DELETE FROM paths WHERE ISBN=@ISBN";
            cmd.Parameters.Add(new SQLiteParameter("@ISBN", ISBN));
            cmd.ExecuteNonQuery();

            foreach (DbPath path in paths)
            {
                Application.DoEvents();
                InsertBookPath(path,ISBN);
            }
        }

        /// <summary>
        /// Reduces the DbTag list to its labels and hands them to the string overload, which
        /// replaces the stored set.
        /// </summary>
        public void UpdateBookTags(List<DbTag> tags, string ISBN)
        {
            List<string> newTags = new List<string>();

            foreach (DbTag tag in tags)
            {
                newTags.Add(tag.Label);
            }

            UpdateBookTags(newTags, ISBN);
        }

        /// <summary>
        /// Removes rows whose tag matches exactly, including case, then tells UpdateNotifierManager
        /// that the book's tags changed.
        /// </summary>
        public void RemoveTagFromBook(string tag, string ISBN)
        {
            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            cmd.CommandText = "DELETE FROM tags WHERE ISBN=@ISBN and Tag=@TAG";
            cmd.Parameters.Add(new SQLiteParameter("@ISBN", ISBN));
            cmd.Parameters.Add(new SQLiteParameter("@TAG", tag));
            cmd.ExecuteNonQuery();
            UpdateNotifierManager.ReportBookTagsUpdated(ISBN);
        }

        /// <summary>
        /// Adds a tag row without checking for an existing one, then notifies
        /// UpdateNotifierManager.
        /// </summary>
        public void AddTagForBook(string tag, string ISBN)
        {
            SQLiteCommand cmd = new SQLiteCommand(mDBcon);

            cmd.CommandText = "INSERT INTO tags VALUES (@ISBN, @TAG)";
            cmd.Parameters.Add(new SQLiteParameter("@ISBN", ISBN));
            cmd.Parameters.Add(new SQLiteParameter("@TAG", tag));

            cmd.ExecuteNonQuery();
            UpdateNotifierManager.ReportBookTagsUpdated(ISBN);
        }


        /// <summary>
        /// Replaces a book's tags: all its rows are deleted, each label is inserted, and
        /// UpdateNotifierManager is notified once at the end. An empty list clears the tags and
        /// still notifies.
        /// </summary>
        public void UpdateBookTags(List<string> tags, string ISBN)
        {
            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            cmd.CommandText = "DELETE FROM tags WHERE ISBN=@ISBN";
            cmd.Parameters.Add(new SQLiteParameter("@ISBN", ISBN));
            cmd.ExecuteNonQuery();

            foreach (string tag in tags)
           {
               cmd.CommandText = "INSERT INTO tags VALUES (@ISBN, @Tag)";
               cmd.Parameters.Add(new SQLiteParameter("@ISBN", ISBN));
               cmd.Parameters.Add(new SQLiteParameter("@Tag", tag));
                cmd.ExecuteNonQuery();
            }
            UpdateNotifierManager.ReportBookTagsUpdated(ISBN);
        }


        /// <summary>
        /// Reads the older books layout, in which Authors is the third column, and skips the
        /// sentinel row. CreateFirstTimeDb calls it during the Authors migration, where that column
        /// order holds.
        /// </summary>
        public List<DbBook> GetAllBooks_Old()
        {
            List<DbBook> books = new List<DbBook>();
            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            cmd.CommandText = "SELECT DISTINCT books.* FROM books";
            cmd.CommandText += " WHERE books.ISBN <> 'X9X9X9X9X' ";

            SQLiteDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {

                DbBook tmp = new DbBook();
                tmp.ISBN = reader.GetValue(0).ToString();
                tmp.Title = reader.GetValue(1).ToString();
                tmp.Authors = reader.GetValue(2).ToString();
                tmp.Publication = reader.GetValue(3).ToString();

                DateTime dt;
                bool bParseDtOk = DateTime.TryParse(reader.GetValue(4).ToString(), out dt);
                if (!bParseDtOk)
                    dt = DateTime.MinValue;
                tmp.PublishDate = dt;

                tmp.Description = reader.GetValue(5).ToString();
                
                books.Add(tmp);

            }
            reader.Close();

            return books;
        }

        /// <summary>
        /// Passing "All" selects the branch that adds WHERE 1=1, so every book except the sentinel
        /// is returned, sorted by title. The null childTags is never enumerated on that branch.
        /// </summary>
        public List<DbBook> GetAllBooks()
        {
            return FilterBooksByTag("All", null);
        }

        /// <summary>
        /// Lists books by tag. "---" gives books with no tag at all, and null or "All" gives every
        /// book. Any other value gives books tagged with filter or with one of childTags, compared
        /// case-insensitively through upper. The sentinel row is excluded in each case, and results
        /// are sorted by title.
        /// </summary>
        public List<DbBook> FilterBooksByTag(string filter, List<string> childTags)
        {
            List<DbBook> books = new List<DbBook>();
            SQLiteCommand cmd = new SQLiteCommand(mDBcon);
            cmd.CommandText = "SELECT DISTINCT books.* FROM books";
            if (filter != null && filter.Equals("---"))
            {
                // The LEFT OUTER JOIN leaves Tag NULL only for books that have no tags row, so the
                // IS NULL test keeps just the untagged books.
                cmd.CommandText += " LEFT OUTER JOIN tags as bb ON books.ISBN=bb.ISBN WHERE bb.Tag is NULL";
            }
            else if (filter != null && !filter.Equals("All"))
            {
                cmd.CommandText += " INNER JOIN tags ON tags.ISBN=books.ISBN WHERE upper(tags.Tag)=upper(@filter)";
                cmd.Parameters.Add(new SQLiteParameter("@filter", filter));

                StringBuilder sb = new StringBuilder();
                int tagIndex = 0;
                // childTags is enumerated in this branch, so it must not be null when filter names
                // a tag. Blank entries are skipped without using up a number. Example: filter
                // "Math" with childTags "Algebra", " ", "Calculus" binds @searchTag1 to Algebra
                // and @searchTag2 to Calculus.
                foreach (string tag in childTags)
                {
                    if (tag.Trim().Length > 0)
                    {
                        tagIndex++;
                        sb.Append(" OR upper(tags.Tag)=upper(@searchTag" + tagIndex.ToString() + ") ");
                        cmd.Parameters.Add(new SQLiteParameter("@searchTag" + tagIndex.ToString(), tag.Trim()));
                    }
                }
                cmd.CommandText += sb.ToString();
            }
            else
            {
                // WHERE 1=1 gives the unfiltered branch a WHERE clause, so the shared AND appended
                // next is valid after all three branches.
                cmd.CommandText += " WHERE 1=1 ";
            }

            // The same sentinel value as IgnoreIsbn, written as a literal.
            cmd.CommandText += " AND books.ISBN <> 'X9X9X9X9X' ";

            
            cmd.CommandText += " ORDER BY books.Title";

            SQLiteDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {

                DbBook tmp = new DbBook();
                tmp.ISBN = reader.GetValue(0).ToString();
                tmp.Title = reader.GetValue(1).ToString();
                // Authors are loaded per book as in SearchBooks, and the column positions below
                // follow the same five-column layout.
                tmp.AuthorsList = GetBookAuthorList(tmp.ISBN);
                tmp.Publication = reader.GetValue(2).ToString();

                DateTime dt;
                bool bParseDtOk = DateTime.TryParse(reader.GetValue(3).ToString(), out dt);
                if (!bParseDtOk)
                    dt = DateTime.MinValue;
                tmp.PublishDate = dt;
                tmp.Description = reader.GetValue(4).ToString();

                // A missing thumbnail leaves ImagePath empty, as in SearchBooks.
                if (File.Exists(SettingsDal.Settings.Library.CoverImageThumbsPath + tmp.ISBN + ".jpg"))
                    tmp.ImagePath = SettingsDal.Settings.Library.CoverImageThumbsPath + tmp.ISBN + ".jpg";
                else
                    tmp.ImagePath = string.Empty;

                books.Add(tmp);

            }
            reader.Close();

            return books;
        }

        /// <summary>
        /// Copies the array into a list and filters as FilterBooksByTag does. A null array makes
        /// AddRange throw ArgumentNullException.
        /// </summary>
        public List<DbBook> FilterBooksByTagArray(string filter, string[] tags)
        {
            List<string> ls = new List<string>();
            ls.AddRange(tags);

            return FilterBooksByTag(filter, ls);
        }

        #endregion

    }
}
