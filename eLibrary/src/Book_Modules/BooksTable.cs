/*
 * Builds a typed DataSet by hand for the bulk add grid. BooksDataTable and TagsDataTable override
 * the row factory, so every row they create is a BooksRow or a TagsRow, and those classes expose
 * the columns as typed properties. On read, BooksRow turns DBNull into an empty string, zero,
 * false or null. On write, it stores a null string or image as DBNull. The two tables are joined
 * only by an unconstrained relation on ISBN, through which a book's tag rows can be reached.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;

namespace eLibrary.Book_Modules
{
    /// <summary>
    /// The books of the bulk add grid: table Books (one row per book, its files joined by '\n'),
    /// table Tags (ISBN, Tag) and the relation BookTagsRelation from a book's ISBN to its tags.
    /// A text column that holds nothing reads as an empty string.
    /// </summary>
    public class BooksTable : DataSet
    {
        private BooksDataTable tableBooks;
        private TagsDataTable tableTags;

        public BooksTable()
        {
            DataSetName = "BooksTable";
            tableBooks = new BooksDataTable();
            tableTags = new TagsDataTable();
            // Books is added first, so it is Tables[0] and Tags is Tables[1].
            Tables.Add(tableBooks);
            Tables.Add(tableTags);
            // A relation only: tags are added while their book's row may not hold the ISBN yet.
            Relations.Add(new DataRelation("BookTagsRelation", tableBooks.ISBNColumn, tableTags.ISBNColumn, false));
        }

        public BooksDataTable Books
        {
            get { return tableBooks; }
        }

        public TagsDataTable Tags
        {
            get { return tableTags; }
        }

        public class BooksDataTable : DataTable, IEnumerable
        {
            public BooksDataTable()
                : base("Books")
            {
                // idx numbers rows on its own; with the default seed and step the first row added
                // gets 0, the next 1, and so on.
                DataColumn idx = Columns.Add("idx", typeof(int));
                idx.AutoIncrement = true;
                // The text columns get an empty-string default, so a new row reads as empty text
                // rather than DBNull; PublishDate has no default and starts as DBNull.
                Columns.Add("ISBN", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("Files", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("ShouldCrawl", typeof(bool)).DefaultValue = false;
                // Progress holds a percentage, which DataGridViewProgressCell clamps to 0–100 when
                // drawing.
                Columns.Add("Progress", typeof(int)).DefaultValue = 0;
                Columns.Add("Status", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("Title", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("Author", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("Publisher", typeof(string)).DefaultValue = string.Empty;
                Columns.Add("PublishDate", typeof(DateTime));
                Columns.Add("Description", typeof(string)).DefaultValue = string.Empty;
                // An empty picture until a cover is fetched: Mono's image cell cannot show DBNull.
                Columns.Add("CoverImage", typeof(Bitmap)).DefaultValue = new Bitmap(1, 1);
                Columns.Add("ImageTempPath", typeof(string)).DefaultValue = string.Empty;
            }

            public DataColumn ISBNColumn
            {
                get { return Columns["ISBN"]; }
            }

            public BooksRow NewBooksRow()
            {
                // The cast holds because NewRowFromBuilder below makes every new row a BooksRow.
                return (BooksRow)NewRow();
            }

            public void AddBooksRow(BooksRow row)
            {
                Rows.Add(row);
            }

            public IEnumerator GetEnumerator()
            {
                // Lets foreach run over the table itself; it yields the rows of Rows, which are
                // BooksRow instances.
                return Rows.GetEnumerator();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // DataTable calls this for every new row, including those from NewRow, so each row
                // has the typed properties below.
                return new BooksRow(builder);
            }

            protected override Type GetRowType()
            {
                // Reports to DataTable the same row type that the factory above creates.
                return typeof(BooksRow);
            }
        }

        public class TagsDataTable : DataTable
        {
            public TagsDataTable()
                : base("Tags")
            {
                // Neither column has a default, so a new tag row holds DBNull in both columns.
                Columns.Add("ISBN", typeof(string));
                Columns.Add("Tag", typeof(string));
            }

            public DataColumn ISBNColumn
            {
                get { return Columns["ISBN"]; }
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Makes every row of this table a TagsRow, so the Tag property is available on
                // each row.
                return new TagsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TagsRow);
            }
        }

        public class BooksRow : DataRow
        {
            internal BooksRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int idx
            {
                // DBNull reads as 0. The column is auto-increment, so rows added to the table
                // normally hold a number.
                get { return IsNull("idx") ? 0 : (int)this["idx"]; }
                set { this["idx"] = value; }
            }

            public string ISBN
            {
                get { return Text("ISBN"); }
                set { SetText("ISBN", value); }
            }

            public string Files
            {
                get { return Text("Files"); }
                set { SetText("Files", value); }
            }

            public bool ShouldCrawl
            {
                // DBNull reads as false.
                get { return !IsNull("ShouldCrawl") && (bool)this["ShouldCrawl"]; }
                set { this["ShouldCrawl"] = value; }
            }

            public int Progress
            {
                get { return IsNull("Progress") ? 0 : (int)this["Progress"]; }
                set { this["Progress"] = value; }
            }

            public string Status
            {
                get { return Text("Status"); }
                set { SetText("Status", value); }
            }

            public string Title
            {
                get { return Text("Title"); }
                set { SetText("Title", value); }
            }

            public string Author
            {
                get { return Text("Author"); }
                set { SetText("Author", value); }
            }

            public string Publisher
            {
                get { return Text("Publisher"); }
                set { SetText("Publisher", value); }
            }

            /// <summary>
            /// Throws (InvalidCastException) while the row has no date, as a typed DataSet does.
            /// </summary>
            public DateTime PublishDate
            {
                get { return (DateTime)this["PublishDate"]; }
                set { this["PublishDate"] = value; }
            }

            public string Description
            {
                get { return Text("Description"); }
                set { SetText("Description", value); }
            }

            public Image CoverImage
            {
                // DBNull reads as null, and setting null stores DBNull, so a cleared cover reads
                // as null rather than as the 1×1 default picture.
                get { return IsNull("CoverImage") ? null : (Image)this["CoverImage"]; }
                set { this["CoverImage"] = (object)value ?? DBNull.Value; }
            }

            public string ImageTempPath
            {
                get { return Text("ImageTempPath"); }
                set { SetText("ImageTempPath", value); }
            }

            private string Text(string column)
            {
                // Shared by all the text properties: DBNull becomes an empty string, so these
                // getters never return null.
                return IsNull(column) ? string.Empty : (string)this[column];
            }

            private void SetText(string column, string value)
            {
                // A null value is stored as DBNull, which Text reads back as an empty string; from
                // outside, null and empty therefore look the same.
                this[column] = (object)value ?? DBNull.Value;
            }
        }

        public class TagsRow : DataRow
        {
            internal TagsRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string Tag
            {
                // Unlike BooksRow there is no DBNull handling here: reading a tag that was never
                // set throws InvalidCastException.
                get { return (string)this["Tag"]; }
                set { this["Tag"] = value; }
            }
        }
    }
}
