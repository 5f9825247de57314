/*
 * Checks the harvester's book lookup and its ISBN helpers. The class fixture starts a local
 * catalogue server and makes it the default proxy for web requests, so the fetcher's downloads are
 * answered locally. The constructor only takes the fixture so that xUnit creates it.
 */
using System.Drawing;
using System.IO;
using DataObjects;
using eLibrary.Harvester;
using eLibrary.Harvester.Google;
using Xunit;

namespace eLibrary.Tests
{
    public class HarvesterTests : IClassFixture<CatalogueFixture>
    {
        public HarvesterTests(CatalogueFixture catalogue)
        {
        }

        [Fact]
        public void GoogleFetcherReadsABookWithCoverAndTags()
        {
            // The first harvester in the list is expected to be the English fetcher.
            IInfoHarvester harvester = HarvesterController.GetHarvestersList()[0];
            Assert.IsType<FetcherEnglish>(harvester);

            // A ten-digit ISBN is looked up and the book keeps that form; the cover is saved to a
            // file whose path is in ImagePath.
            DbBook book = harvester.DownloadBookInfo("0987124714");
            Assert.Equal("0987124714", book.ISBN);
            Assert.Equal("Advanced C# Programming", book.Title);
            Assert.Equal("Marta Kowalczyk, Ivo Renner", book.Authors);
            Assert.Equal("Northwind Technical", book.Publication);
            Assert.Equal(new System.DateTime(2007, 9, 1), book.PublishDate);
            Assert.StartsWith("For developers", book.Description);
            using (Image cover = Image.FromFile(book.ImagePath))
                Assert.True(cover.Width > 0);
            Assert.Equal(new[] { "Computers", "Programming Languages", "C#" }, book.Tags.ConvertAll(t => t.Label));
            // Tags can also be fetched on their own, here for a thirteen-digit ISBN.
            Assert.Equal(3, harvester.DownloadBookTags("9780987124715").Count);

            // An ISBN the catalogue does not know gives null rather than an empty book.
            Assert.Null(harvester.DownloadBookInfo("9780000000002"));
        }

        [Fact]
        public void IsbnCheckDigits()
        {
            IsbnTools tools = new IsbnTools();
            // Hyphens are accepted and X counts only as the last character; each rejected case
            // differs from a valid one in its final character or has letters in other places.
            Assert.True(tools.IsIsbnValid("193011186X"));
            Assert.True(tools.IsIsbnValid("978-1-930153-05-9"));
            Assert.False(tools.IsIsbnValid("1930111861"));
            Assert.False(tools.IsIsbnValid("9781930153058"));
            Assert.False(tools.IsIsbnValid("X930111861"));
            Assert.False(tools.IsIsbnValid("XXX_123456"));
        }

        [Fact]
        public void IsbnGuessedFromTheNameOrItsWords()
        {
            // The guesser takes an ISBN written in the name, else one found from the name's words
            // split on '_' and '-', and else returns an empty string.
            IsbnGuesser guesser = new IsbnGuesser(null);
            Assert.Equal("193011186X", guesser.GuessBookIsbn("sockets 193011186X", "a.pdf"));
            Assert.Equal("9781604014860", guesser.GuessBookIsbn("Regular_Expressions-Pocket Guide", "b.pdf"));
            Assert.Equal("", guesser.GuessBookIsbn("holiday photos 2009", "c.pdf"));
        }
    }
}
