using System.IO;
using Xunit;

namespace eLibrary.Tests
{
    public class TocTests
    {
        static string Data(string name)
        {
            return Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        [Fact]
        public void PdfOutlineIsReadNestedInOrder()
        {
            PDFEbook book = new PDFEbook(Data("toc.pdf"));
            Assert.True(book.readToc(null));
            Assert.Equal("<toc><tocItem><topic>Chapter 1</topic><toc><tocItem><topic>Section 1.1</topic></tocItem>" +
                "<tocItem><topic>Section 1.2</topic></tocItem></toc></tocItem></toc>" +
                "<toc><tocItem><topic>Chapter 2</topic></tocItem></toc>", book.getMetadata().getToc());
        }

        [Fact]
        public void ChmContentsAreReadNestedInOrder()
        {
            CHMEbook book = new CHMEbook(Data("toc.chm"));
            Assert.True(book.readToc(null));
            Assert.Equal("<toc><tocItem><topic>Chapter 1</topic><toc><tocItem><topic>Section 1.1</topic></tocItem>" +
                "<tocItem><topic>Section 1.2</topic></tocItem></toc></tocItem>" +
                "<tocItem><topic>Chapter 2</topic></tocItem></toc>", book.getMetadata().getToc());
        }

        [Fact]
        public void BookWithoutContentsGetsAnEmptyOne()
        {
            PDFEbook book = new PDFEbook(Data("notoc.pdf"));
            Assert.False(book.readToc(null));
            Assert.Equal("", book.getMetadata().getToc());
        }

        [Fact]
        public void DamagedFilesDoNotThrow()
        {
            using (TempFolder dir = new TempFolder())
            {
                File.WriteAllText("bad.pdf", "not a pdf");
                File.WriteAllText("bad.chm", "not a chm");
                PDFEbook pdf = new PDFEbook(Path.Combine(dir.Path, "bad.pdf"));
                CHMEbook chm = new CHMEbook(Path.Combine(dir.Path, "bad.chm"));
                Assert.False(pdf.readToc(null));
                Assert.Equal("", pdf.getMetadata().getToc());
                Assert.False(chm.readToc(null));
                Assert.False(chm.getMetadata().hasToc());
            }
        }
    }
}
