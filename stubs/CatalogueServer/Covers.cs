// Stand-in for the cover image hosts of Amazon (http://images.amazon.com/images/P/...) and Google
// Books (http://books.google.com/books/content?id=...), which can't be had here: each cover the
// catalogue answers name is drawn at request time as a blank placeholder JPEG of the named size,
// in a plain colour taken from the ISBN; an unknown book gets 404.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace CatalogueServer
{
    public static class Covers
    {
        private static readonly object GdiLock = new object();

        /// <summary>Amazon's small, medium and large cover sizes ('S', 'M', 'L').</summary>
        public static Size AmazonSize(char size)
        {
            switch (size)
            {
                case 'S': return new Size(58, 75);
                case 'L': return new Size(387, 500);
                default: return new Size(124, 160);
            }
        }

        public static string AmazonUrl(Book b, char size)
        {
            return "http://images.amazon.com/images/P/" + b.Isbn10 + ".01." + size + "ZZZZZZZ.jpg";
        }

        /// <summary>Google's thumbnail (zoom=1) and small thumbnail (zoom=5).</summary>
        public static string GoogleUrl(Book b, int zoom)
        {
            return "http://books.google.com/books/content?id=" + b.GoogleId + "&printsec=frontcover&img=1&zoom=" + zoom + "&source=gbs_api";
        }

        public static Response AmazonImage(Request req, Catalogue cat)
        {
            Match m = Regex.Match(req.Path, @"^/images/P/([0-9X]{10})\.01\.([SML])ZZZZZZZ\.jpg$");
            Book b = m.Success ? cat.Find(m.Groups[1].Value) : null;
            if (b == null) return Response.NotFound(req.Target);
            return Jpeg(b, AmazonSize(m.Groups[2].Value[0]));
        }

        public static Response GoogleImage(Request req, Catalogue cat)
        {
            string id = req.Param("id");
            Book b = cat.Books.FirstOrDefault(x => x.GoogleId == id);
            if (b == null) return Response.NotFound(req.Target);
            return Jpeg(b, req.Param("zoom") == "5" ? new Size(80, 104) : new Size(128, 166));
        }

        private static Response Jpeg(Book b, Size size)
        {
            int h = (int)(long.Parse(b.Isbn13) % 0xFFFFFF);
            Color colour = Color.FromArgb(128 + (h & 0x7F), 128 + ((h >> 8) & 0x7F), 128 + ((h >> 16) & 0x7F));
            return new Response(200, "image/jpeg", Image(size, colour, ImageFormat.Jpeg));
        }

        /// <summary>A bitmap of one colour, encoded in the given format.</summary>
        public static byte[] Image(Size size, Color colour, ImageFormat format)
        {
            lock (GdiLock)
            {
                using (Bitmap bmp = new Bitmap(size.Width, size.Height))
                using (MemoryStream ms = new MemoryStream())
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(colour);
                    }
                    bmp.Save(ms, format);
                    return ms.ToArray();
                }
            }
        }
    }
}
