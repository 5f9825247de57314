// Stand-in for the isbndb.com books API (http://isbndb.com/api/books.xml), which can't be had here:
// the "full" index search (every word in the title, the authors or the publisher) with paging by
// page_number, ten books a page, and the "texts" and "details" result groups; a request without a
// search value gets the service's error message and an empty book list.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace CatalogueServer
{
    public static class IsbnDb
    {
        private const int PageSize = 10;

        public static Response Books(Request req, Catalogue cat)
        {
            string index = req.Param("index1") ?? "";
            string value = req.Param("value1") ?? "";
            List<string> groups = (req.Param("results") ?? "").Split(',').ToList();
            int page;
            if (!int.TryParse(req.Param("page_number"), out page) || page < 1) page = 1;

            string error = null;
            List<Book> hits = new List<Book>();
            List<string> words = Catalogue.Words(value);
            if (words.Count == 0)
            {
                error = "Search value is missing or empty";
            }
            else if (index != "full")
            {
                error = "Unknown index1 '" + index + "'";
            }
            else
            {
                hits = cat.Search(words, b => new[] { b.Title, b.TitleLong, b.Publisher }.Concat(b.Authors));
            }
            List<Book> shown = hits.Skip((page - 1) * PageSize).Take(PageSize).ToList();

            return Response.Xml("text/xml; charset=utf-8", w =>
            {
                w.WriteStartElement("ISBNdb");
                w.WriteAttributeString("server_time", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
                if (error != null) w.WriteElementString("ErrorMessage", error);
                w.WriteStartElement("BookList");
                w.WriteAttributeString("total_results", hits.Count.ToString(CultureInfo.InvariantCulture));
                w.WriteAttributeString("page_size", PageSize.ToString(CultureInfo.InvariantCulture));
                w.WriteAttributeString("page_number", page.ToString(CultureInfo.InvariantCulture));
                w.WriteAttributeString("shown_results", shown.Count.ToString(CultureInfo.InvariantCulture));
                foreach (Book b in shown)
                {
                    WriteBook(w, b, groups);
                }
                w.WriteEndElement();
                w.WriteEndElement();
            });
        }

        private static void WriteBook(XmlWriter w, Book b, List<string> groups)
        {
            w.WriteStartElement("BookData");
            w.WriteAttributeString("book_id", b.BookId);
            w.WriteAttributeString("isbn", b.Isbn10);
            w.WriteElementString("Title", b.Title);
            w.WriteElementString("TitleLong", b.TitleLong);
            w.WriteElementString("AuthorsText", string.Join(", ", b.Authors));
            w.WriteStartElement("PublisherText");
            w.WriteAttributeString("publisher_id", string.Join("_", Catalogue.Words(b.Publisher)));
            w.WriteString(b.Publisher);
            w.WriteEndElement();
            if (groups.Contains("details"))
            {
                w.WriteStartElement("Details");
                w.WriteAttributeString("edition_info", b.Binding + "; " + b.Published);
                // The language is fixed to eng for every book here, unlike the real service, which
                // gives each book's own language.
                w.WriteAttributeString("language", "eng");
                w.WriteAttributeString("physical_description_text", b.Pages + " p.");
                w.WriteEndElement();
            }
            if (groups.Contains("texts"))
            {
                w.WriteElementString("Summary", b.Description);
                w.WriteElementString("Notes", b.Edition + " edition");
                w.WriteElementString("UrlsText", "");
                w.WriteElementString("AwardsText", "");
            }
            w.WriteEndElement();
        }
    }
}
