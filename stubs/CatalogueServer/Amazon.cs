// Stand-in for Amazon's product-advertising service (http://webservices.amazon.*/onca/xml,
// AWSECommerceService 2005-10-05), which can't be had here: ItemSearch (Keywords in the title,
// authors, publisher or categories; ten items a page by ItemPage), ItemLookup by ItemId (ISBN-10 or
// ISBN-13) and SimilarityLookup (the books sharing the rarest categories and title words), each
// item drawn as the ResponseGroup asks (Small by default; Medium adds images, all attributes and
// the editorial review).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace CatalogueServer
{
    public static class Amazon
    {
        private const string Ns = "http://webservices.amazon.com/AWSECommerceService/2005-10-05";
        private const int PageSize = 10;
        private static readonly string[] Credentials = { "Service", "SubscriptionId", "AWSAccessKeyId", "AssociateTag", "Operation", "Version" };
        private static readonly string[] StopWords = { "a", "an", "and", "the", "of", "for", "in", "on", "with", "to" };

        private class Error
        {
            public string Code, Message;
            public Error(string code, string message) { Code = code; Message = message; }
        }

        public static Response Handle(Request req, Catalogue cat)
        {
            Stopwatch clock = Stopwatch.StartNew();
            string op = req.Param("Operation") ?? "";
            HashSet<string> groups = new HashSet<string>((req.Param("ResponseGroup") ?? "Small").Split(','));
            SortedDictionary<string, string> echo = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (KeyValuePair<string, string> p in req.Query)
            {
                if (!Credentials.Contains(p.Key)) echo[p.Key] = p.Value;
            }

            List<Book> items = new List<Book>();
            Error error = null;
            int total = -1;
            if (op == "ItemSearch")
            {
                int page;
                if (!int.TryParse(req.Param("ItemPage"), out page)) page = 1;
                echo["ItemPage"] = page.ToString(CultureInfo.InvariantCulture);
                List<string> words = Catalogue.Words(req.Param("Keywords"));
                List<Book> hits = new List<Book>();
                if (page < 1 || page > 400)
                    error = new Error("AWS.ParameterOutOfRange", "The value you specified for ItemPage is invalid. Valid values must be between 1 and 400.");
                else if (words.Count == 0)
                    error = new Error("AWS.MinimumParameterRequirement", "Your request should have at least 1 of the following parameters: 'Keywords','Title','Power','BrowseNode','Artist','Author','Actor','Director','AudienceRating','Manufacturer','MusicLabel','Composer','Publisher','Brand','Conductor','Orchestra','TextStream','Cuisine','City','Neighborhood'.");
                else
                    hits = cat.Search(words, b => new[] { b.Title, b.TitleLong, b.Publisher }.Concat(b.Authors).Concat(b.Categories));
                if (error == null && hits.Count == 0)
                    error = new Error("AWS.ECommerceService.NoExactMatches", "We did not find any matches for your request.");
                total = hits.Count;
                items = hits.Skip((page - 1) * PageSize).Take(PageSize).ToList();
            }
            else if (op == "ItemLookup" || op == "SimilarityLookup")
            {
                foreach (string id in (req.Param("ItemId") ?? "").Split(','))
                {
                    Book b = cat.Find(id);
                    if (b == null)
                        error = new Error("AWS.InvalidParameterValue", id + " is not a valid value for ItemId. Please change this value and retry your request.");
                    else if (op == "ItemLookup")
                        items.Add(b);
                    else
                        items.AddRange(Similar(cat, b).Where(s => !items.Contains(s)));
                }
                if (op == "SimilarityLookup")
                {
                    items = items.Take(PageSize).ToList();
                    if (error == null && items.Count == 0)
                        error = new Error("AWS.ECommerceService.NoSimilarities", "There are no similar items for this ASIN: " + req.Param("ItemId") + ".");
                }
            }
            else
            {
                // Every Operation other than the three handled above gets this error here, whereas
                // Amazon's service also answers other operations, such as BrowseNodeLookup and the
                // cart operations.
                return new Response(400, "text/xml; charset=utf-8",
                    "<?xml version=\"1.0\"?>\n<ItemSearchErrorResponse xmlns=\"" + Ns + "\"><Error><Code>AWS.InvalidOperationParameter</Code>" +
                    "<Message>The Operation parameter is invalid. Please modify the Operation parameter and retry.</Message></Error></ItemSearchErrorResponse>\n");
            }

            return Response.Xml("text/xml; charset=utf-8", w =>
            {
                w.WriteStartElement(op + "Response", Ns);
                w.WriteStartElement("OperationRequest");
                w.WriteStartElement("HTTPHeaders");
                w.WriteStartElement("Header");
                w.WriteAttributeString("Name", "UserAgent");
                string agent;
                w.WriteAttributeString("Value", req.Headers.TryGetValue("User-Agent", out agent) ? agent : "");
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteElementString("RequestId", Guid.NewGuid().ToString().ToUpperInvariant());
                w.WriteStartElement("Arguments");
                foreach (KeyValuePair<string, string> p in req.Query)
                {
                    w.WriteStartElement("Argument");
                    w.WriteAttributeString("Name", p.Key);
                    w.WriteAttributeString("Value", p.Value);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteElementString("RequestProcessingTime", clock.Elapsed.TotalSeconds.ToString("0.0000000", CultureInfo.InvariantCulture));
                w.WriteEndElement();

                w.WriteStartElement("Items");
                w.WriteStartElement("Request");
                w.WriteElementString("IsValid", "True");
                w.WriteStartElement(op + "Request");
                foreach (KeyValuePair<string, string> p in echo)
                {
                    if (p.Key == "ResponseGroup")
                        foreach (string g in p.Value.Split(',')) w.WriteElementString(p.Key, g);
                    else
                        w.WriteElementString(p.Key, p.Value);
                }
                w.WriteEndElement();
                if (error != null)
                {
                    w.WriteStartElement("Errors");
                    w.WriteStartElement("Error");
                    w.WriteElementString("Code", error.Code);
                    w.WriteElementString("Message", error.Message);
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                if (total >= 0)
                {
                    w.WriteElementString("TotalResults", total.ToString(CultureInfo.InvariantCulture));
                    w.WriteElementString("TotalPages", ((total + PageSize - 1) / PageSize).ToString(CultureInfo.InvariantCulture));
                }
                foreach (Book b in items)
                {
                    WriteItem(w, b, groups, req.Param("AssociateTag"));
                }
                w.WriteEndElement();
                w.WriteEndElement();
            });
        }

        /// <summary>
        /// The other books ranked by what they share with this one: each shared category and title
        /// word counts 1/(number of books having it), so rare subjects weigh more; a term every book
        /// has counts nothing.
        /// </summary>
        private static List<Book> Similar(Catalogue cat, Book book)
        {
            Func<Book, HashSet<string>> terms = b => new HashSet<string>(
                b.Categories.Select(c => "c:" + c.ToLowerInvariant())
                .Concat(Catalogue.Words(b.Title).Where(t => !StopWords.Contains(t)).Select(t => "t:" + t)));
            Dictionary<Book, HashSet<string>> all = cat.Books.ToDictionary(b => b, terms);
            Func<string, int> df = t => all.Values.Count(s => s.Contains(t));
            // Similar items are ranked here by the categories and title words two books share,
            // unlike Amazon, which draws them from what customers bought together.
            return cat.Books
                .Where(b => b != book)
                .Select(b => new { Book = b, Score = all[b].Intersect(all[book]).Where(t => df(t) < all.Count).Sum(t => 1.0 / df(t)) })
                .Where(x => x.Score > 0)
                .OrderByDescending(x => x.Score)
                .Select(x => x.Book)
                .ToList();
        }

        private static void WriteItem(XmlWriter w, Book b, HashSet<string> groups, string tag)
        {
            // Large is treated exactly as Medium in this stub, while Amazon's Large group also
            // carries more, such as offers, customer reviews and similar products.
            bool medium = groups.Contains("Medium") || groups.Contains("Large");
            w.WriteStartElement("Item");
            w.WriteElementString("ASIN", b.Isbn10);
            w.WriteElementString("DetailPageURL", "http://www.amazon.com/exec/obidos/redirect?tag=" + tag + "&link_code=sp1&camp=2025&creative=165953&path=http://www.amazon.com/gp/redirect.html%3fASIN=" + b.Isbn10);
            if (medium || groups.Contains("Images"))
            {
                foreach (string size in new[] { "Small", "Medium", "Large" })
                {
                    // Every book reports the same fixed pixel size for each image size here,
                    // whereas Amazon reports each cover's own dimensions.
                    System.Drawing.Size px = Covers.AmazonSize(size[0]);
                    w.WriteStartElement(size + "Image");
                    w.WriteElementString("URL", Covers.AmazonUrl(b, size[0]));
                    w.WriteStartElement("Height");
                    w.WriteAttributeString("Units", "pixels");
                    w.WriteString(px.Height.ToString(CultureInfo.InvariantCulture));
                    w.WriteEndElement();
                    w.WriteStartElement("Width");
                    w.WriteAttributeString("Units", "pixels");
                    w.WriteString(px.Width.ToString(CultureInfo.InvariantCulture));
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
            }
            bool full = medium || groups.Contains("ItemAttributes");
            w.WriteStartElement("ItemAttributes");
            foreach (string a in b.Authors) w.WriteElementString("Author", a);
            if (full)
            {
                w.WriteElementString("Binding", b.Binding);
                w.WriteElementString("EAN", b.Isbn13);
                w.WriteElementString("Edition", b.Edition);
                w.WriteElementString("ISBN", b.Isbn10);
                w.WriteElementString("Label", b.Publisher);
            }
            w.WriteElementString("Manufacturer", b.Publisher);
            if (full)
            {
                w.WriteElementString("NumberOfPages", b.Pages.ToString(CultureInfo.InvariantCulture));
            }
            w.WriteElementString("ProductGroup", "Book");
            if (full)
            {
                w.WriteElementString("PublicationDate", b.Published);
                w.WriteElementString("Publisher", b.Publisher);
                w.WriteElementString("Studio", b.Publisher);
            }
            w.WriteElementString("Title", b.Title);
            w.WriteEndElement();
            if (medium || groups.Contains("EditorialReview"))
            {
                w.WriteStartElement("EditorialReviews");
                w.WriteStartElement("EditorialReview");
                w.WriteElementString("Source", "Book Description");
                w.WriteElementString("Content", "<p>" + System.Net.WebUtility.HtmlEncode(b.Description) + "</p>");
                w.WriteEndElement();
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }
    }
}
