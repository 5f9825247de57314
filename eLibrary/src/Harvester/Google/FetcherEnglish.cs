using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using DataObjects;

namespace eLibrary.Harvester.Google
{
    /// <summary>
    /// Book information from the Google Books volumes service, in English.
    /// </summary>
    public class FetcherEnglish : IInfoHarvester
    {
        private const string VolumesUrl = "http://www.googleapis.com/books/v1/volumes?q=";

        public bool CanHandleLanguage(SupportedLanguages language)
        {
            return language == SupportedLanguages.English;
        }

        public string GetUrlForISBN(string ISBN)
        {
            return VolumesUrl + "isbn:" + Uri.EscapeDataString(ISBN);
        }

        /// <summary>
        /// The book with this ISBN, its cover downloaded to a temporary file (ImagePath, empty when
        /// it has none) and its categories as tags; null when the service knows no such book.
        /// </summary>
        public DbBook DownloadBookInfo(string ISBN)
        {
            Dictionary<string, object> info = FindVolumeInfo(ISBN);
            if (info == null)
                return null;
            if (!info.ContainsKey("title"))
                throw new HtmlParseError("Title");

            DbBook book = new DbBook();
            book.ISBN = ISBN;
            book.Title = Text(info, "title");
            book.Authors = string.Join(", ", Strings(info, "authors").ToArray());
            book.Publication = Text(info, "publisher");
            book.PublishDate = ParseDate(Text(info, "publishedDate"));
            book.Description = Text(info, "description");
            foreach (string category in Strings(info, "categories"))
                book.Tags.Add(new DbTag(category));

            Dictionary<string, object> links = info.ContainsKey("imageLinks") ? info["imageLinks"] as Dictionary<string, object> : null;
            if (links != null && links.ContainsKey("thumbnail"))
            {
                string imagePath = Path.GetTempFileName();
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile((string)links["thumbnail"], imagePath);
                }
                book.ImagePath = imagePath;
            }
            return book;
        }

        /// <summary>
        /// The categories of the book with this ISBN as tags; an empty list when it has none.
        /// </summary>
        public List<DbTag> DownloadBookTags(string ISBN)
        {
            List<DbTag> tags = new List<DbTag>();
            Dictionary<string, object> info = FindVolumeInfo(ISBN);
            if (info != null)
            {
                foreach (string category in Strings(info, "categories"))
                    tags.Add(new DbTag(category));
            }
            return tags;
        }

        public string DisplayName()
        {
            return "Google Books (English)";
        }

        public override string ToString()
        {
            return DisplayName();
        }

        /// <summary>
        /// The ISBNs (ISBN-13 where given) of the books a search by these words finds, best first.
        /// </summary>
        public List<string> SearchIsbns(string words)
        {
            List<string> isbns = new List<string>();
            foreach (Dictionary<string, object> info in Query(VolumesUrl + Uri.EscapeDataString(words)))
            {
                string isbn = string.Empty;
                foreach (object o in Array(info, "industryIdentifiers"))
                {
                    Dictionary<string, object> id = (Dictionary<string, object>)o;
                    if (Text(id, "type") == "ISBN_13" || (Text(id, "type") == "ISBN_10" && isbn.Length == 0))
                        isbn = Text(id, "identifier");
                }
                if (isbn.Length > 0)
                    isbns.Add(isbn);
            }
            return isbns;
        }

        private Dictionary<string, object> FindVolumeInfo(string ISBN)
        {
            List<Dictionary<string, object>> found = Query(GetUrlForISBN(ISBN));
            return found.Count > 0 ? found[0] : null;
        }

        /// <summary>
        /// The volumeInfo of each volume the service answers for this url.
        /// </summary>
        private List<Dictionary<string, object>> Query(string url)
        {
            string answer;
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                answer = client.DownloadString(url);
            }
            Dictionary<string, object> volumes = (Dictionary<string, object>)new JavaScriptSerializer().DeserializeObject(answer);

            List<Dictionary<string, object>> found = new List<Dictionary<string, object>>();
            foreach (object item in Array(volumes, "items"))
            {
                Dictionary<string, object> volume = (Dictionary<string, object>)item;
                if (volume.ContainsKey("volumeInfo"))
                    found.Add((Dictionary<string, object>)volume["volumeInfo"]);
            }
            return found;
        }

        private static string Text(Dictionary<string, object> o, string key)
        {
            return o.ContainsKey(key) && o[key] != null ? o[key].ToString() : string.Empty;
        }

        private static object[] Array(Dictionary<string, object> o, string key)
        {
            return o.ContainsKey(key) && o[key] is object[] ? (object[])o[key] : new object[0];
        }

        private static List<string> Strings(Dictionary<string, object> o, string key)
        {
            List<string> list = new List<string>();
            foreach (object s in Array(o, key))
                list.Add(s.ToString());
            return list;
        }

        /// <summary>
        /// Google gives a year, a year and month, or a full date; an unknown date is MinValue.
        /// </summary>
        private static DateTime ParseDate(string date)
        {
            DateTime dt;
            if (DateTime.TryParseExact(date, new[] { "yyyy-MM-dd", "yyyy-MM", "yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                return dt;
            return DateTime.MinValue;
        }
    }
}
