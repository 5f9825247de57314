// Stand-in for the book databases behind isbndb.com, Amazon's product service and Google Books:
// the books of catalogue.xml (invented) with their ISBNs and the word matching the searches use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace CatalogueServer
{
    public class Book
    {
        public string Isbn13;
        public string Isbn10;
        public string Title;
        public string TitleLong;
        public List<string> Authors = new List<string>();
        public string Publisher;
        public string Binding;
        public string Edition;
        public int Pages;
        public string Published;
        public List<string> Categories = new List<string>();
        public string Description;

        /// <summary>ISBNdb's book id: the title in lower case with words joined by "_".</summary>
        public string BookId
        {
            get { return string.Join("_", Catalogue.Words(Title).Select(w => w.Replace("#", "sharp"))); }
        }

        /// <summary>A Google-style volume id (12 characters), derived from the ISBN.</summary>
        public string GoogleId
        {
            get
            {
                byte[] hash = SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes(Isbn13));
                return Convert.ToBase64String(hash).Replace('+', '-').Replace('/', '_').Substring(0, 12);
            }
        }
    }

    public class Catalogue
    {
        public List<Book> Books = new List<Book>();

        public static Catalogue Load(string path)
        {
            Catalogue cat = new Catalogue();
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            foreach (XmlElement e in doc.SelectNodes("/catalogue/book"))
            {
                Book b = new Book();
                b.Isbn13 = e.GetAttribute("isbn");
                if (!IsValidIsbn13(b.Isbn13) || !b.Isbn13.StartsWith("978"))
                    throw new FormatException("catalogue.xml: bad ISBN-13 " + b.Isbn13);
                b.Isbn10 = ToIsbn10(b.Isbn13);
                b.Title = Text(e, "title");
                b.TitleLong = Text(e, "titleLong");
                foreach (XmlElement a in e.SelectNodes("author")) b.Authors.Add(a.InnerText);
                b.Publisher = Text(e, "publisher");
                b.Binding = Text(e, "binding");
                b.Edition = Text(e, "edition");
                b.Pages = int.Parse(Text(e, "pages"), CultureInfo.InvariantCulture);
                b.Published = Text(e, "published");
                foreach (XmlElement c in e.SelectNodes("category")) b.Categories.Add(c.InnerText);
                b.Description = Text(e, "description");
                cat.Books.Add(b);
            }
            return cat;
        }

        private static string Text(XmlElement e, string name)
        {
            XmlNode n = e.SelectSingleNode(name);
            return n == null ? "" : n.InnerText;
        }

        /// <summary>The book with this ISBN-10 or ISBN-13 (hyphens and spaces ignored), or null.</summary>
        public Book Find(string isbn)
        {
            if (isbn == null) return null;
            string s = isbn.Replace("-", "").Replace(" ", "").ToUpperInvariant();
            return Books.FirstOrDefault(b => b.Isbn10 == s || b.Isbn13 == s);
        }

        /// <summary>The books whose given fields hold every one of the words (case-insensitive).</summary>
        public List<Book> Search(ICollection<string> words, Func<Book, IEnumerable<string>> fields)
        {
            return Books.Where(b =>
            {
                HashSet<string> have = new HashSet<string>(fields(b).SelectMany(Words));
                return words.Count > 0 && words.All(have.Contains);
            }).ToList();
        }

        /// <summary>Lower-case words; "#" and "+" stay part of a word so that "C#" and "C++" are words.</summary>
        public static List<string> Words(string text)
        {
            List<string> words = new List<string>();
            StringBuilder cur = new StringBuilder();
            foreach (char ch in (text ?? "") + " ")
            {
                if (char.IsLetterOrDigit(ch) || ch == '#' || ch == '+')
                {
                    cur.Append(char.ToLowerInvariant(ch));
                }
                else if (cur.Length > 0)
                {
                    words.Add(cur.ToString());
                    cur.Length = 0;
                }
            }
            return words;
        }

        public static bool IsValidIsbn13(string s)
        {
            if (s == null || s.Length != 13 || !s.All(char.IsDigit)) return false;
            int sum = 0;
            for (int i = 0; i < 12; i++) sum += (s[i] - '0') * (i % 2 == 0 ? 1 : 3);
            return (10 - sum % 10) % 10 == s[12] - '0';
        }

        /// <summary>The ISBN-10 of a 978 ISBN-13: the nine digits after the prefix and a mod-11 check.</summary>
        public static string ToIsbn10(string isbn13)
        {
            string nine = isbn13.Substring(3, 9);
            int sum = 0;
            for (int i = 0; i < 9; i++) sum += (nine[i] - '0') * (10 - i);
            int check = (11 - sum % 11) % 11;
            return nine + (check == 10 ? "X" : check.ToString(CultureInfo.InvariantCulture));
        }
    }
}
