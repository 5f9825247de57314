// Stands in for the PDFBox Java library's .NET port (org.pdfbox.pdmodel): only the members
// PDFEbook uses. The PDF is read by PdfPig.
using UglyToad.PdfPig;
using UglyToad.PdfPig.Outline;

namespace org.pdfbox.pdmodel
{
	public class PDDocument
	{
		private readonly PdfDocument document;

		private PDDocument(PdfDocument document)
		{
			this.document = document;
		}

		public static PDDocument load(string file)
		{
			return new PDDocument(PdfDocument.Open(file));
		}

		public PDDocumentCatalog getDocumentCatalog()
		{
			return new PDDocumentCatalog(document);
		}

		public void close()
		{
			document.Dispose();
		}
	}

	public class PDDocumentCatalog
	{
		private readonly PdfDocument document;

		internal PDDocumentCatalog(PdfDocument document)
		{
			this.document = document;
		}

		/// <summary>The document's outline, or null when the PDF has none.</summary>
		public interactive.documentnavigation.outline.PDDocumentOutline getDocumentOutline()
		{
			Bookmarks bookmarks;
			if (!document.TryGetBookmarks(out bookmarks))
				return null;
			return new interactive.documentnavigation.outline.PDDocumentOutline(bookmarks.Roots);
		}
	}
}
