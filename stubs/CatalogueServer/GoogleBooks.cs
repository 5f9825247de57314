// Stand-in for the Google Books volumes service (http://www.googleapis.com/books/v1/volumes?q=...),
// which can't be had here: q holds words (matched in the title and authors) and the terms
// isbn:, intitle:, inauthor:, inpublisher: and subject:; startIndex and maxResults page the hits.
// Answers are JSON in the service's shape (books#volumes with books#volume items).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

namespace CatalogueServer
{
    public static class GoogleBooks
    {
        public static Response Volumes(Request req, Catalogue cat)
        {
            JavaScriptSerializer json = new JavaScriptSerializer();
            string q = (req.Param("q") ?? "").Trim();
            if (q.Length == 0)
            {
                return new Response(400, "application/json; charset=UTF-8", json.Serialize(new Dictionary<string, object> {
                    { "error", new Dictionary<string, object> {
                        { "errors", new[] { new Dictionary<string, object> {
                            { "domain", "global" }, { "reason", "required" }, { "message", "Required parameter: q" },
                            { "locationType", "parameter" }, { "location", "q" } } } },
                        { "code", 400 }, { "message", "Required parameter: q" } } } }));
            }
            int start, max;
            if (!int.TryParse(req.Param("startIndex"), out start) || start < 0) start = 0;
            if (!int.TryParse(req.Param("maxResults"), out max) || max < 1) max = 10;
            max = Math.Min(max, 40);

            IEnumerable<Book> hits = cat.Books;
            foreach (string term in q.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = term.IndexOf(':');
                string field = colon < 0 ? "" : term.Substring(0, colon).ToLowerInvariant();
                string value = colon < 0 ? term : term.Substring(colon + 1);
                List<string> words = Catalogue.Words(value);
                switch (field)
                {
                    case "isbn":
                        Book b = cat.Find(value);
                        hits = hits.Where(x => x == b);
                        break;
                    case "intitle":
                        hits = hits.Intersect(cat.Search(words, x => new[] { x.Title, x.TitleLong }));
                        break;
                    case "inauthor":
                        hits = hits.Intersect(cat.Search(words, x => x.Authors));
                        break;
                    case "inpublisher":
                        hits = hits.Intersect(cat.Search(words, x => new[] { x.Publisher }));
                        break;
                    case "subject":
                        hits = hits.Intersect(cat.Search(words, x => x.Categories));
                        break;
                    default:
                        // Unqualified words are matched only against titles and authors here,
                        // whereas Google Books also searches the rest of each volume's text.
                        hits = hits.Intersect(cat.Search(Catalogue.Words(term), x => new[] { x.Title, x.TitleLong }.Concat(x.Authors)));
                        break;
                }
            }
            List<Book> found = hits.ToList();

            Dictionary<string, object> answer = new Dictionary<string, object>();
            answer["kind"] = "books#volumes";
            answer["totalItems"] = found.Count;
            List<Book> page = found.Skip(start).Take(max).ToList();
            if (page.Count > 0) answer["items"] = page.Select(Volume).ToArray();
            return new Response(200, "application/json; charset=UTF-8", json.Serialize(answer));
        }

        private static Dictionary<string, object> Volume(Book b)
        {
            Dictionary<string, object> info = new Dictionary<string, object>();
            info["title"] = b.Title;
            if (b.TitleLong.StartsWith(b.Title + ": ")) info["subtitle"] = b.TitleLong.Substring(b.Title.Length + 2);
            info["authors"] = b.Authors.ToArray();
            info["publisher"] = b.Publisher;
            info["publishedDate"] = b.Published;
            info["description"] = b.Description;
            info["industryIdentifiers"] = new[] {
                new Dictionary<string, object> { { "type", "ISBN_10" }, { "identifier", b.Isbn10 } },
                new Dictionary<string, object> { { "type", "ISBN_13" }, { "identifier", b.Isbn13 } } };
            info["pageCount"] = b.Pages;
            info["printType"] = "BOOK";
            info["categories"] = b.Categories.ToArray();
            info["imageLinks"] = new Dictionary<string, object> {
                { "smallThumbnail", Covers.GoogleUrl(b, 5) },
                { "thumbnail", Covers.GoogleUrl(b, 1) } };
            // The language is always en here, whereas Google reports each volume's own language.
            info["language"] = "en";
            info["previewLink"] = "http://books.google.com/books?id=" + b.GoogleId + "&printsec=frontcover&source=gbs_api";
            info["infoLink"] = "http://books.google.com/books?id=" + b.GoogleId + "&source=gbs_api";

            Dictionary<string, object> volume = new Dictionary<string, object>();
            volume["kind"] = "books#volume";
            volume["id"] = b.GoogleId;
            volume["selfLink"] = "https://www.googleapis.com/books/v1/volumes/" + b.GoogleId;
            volume["volumeInfo"] = info;
            return volume;
        }
    }
}
