// Stands in for the PDFBox Java library's .NET port
// (org.pdfbox.pdmodel.interactive.documentnavigation.outline): only the members PDFEbook uses.
// The items are PdfPig's bookmark nodes.
using System.Collections.Generic;
using UglyToad.PdfPig.Outline;

namespace org.pdfbox.pdmodel.interactive.documentnavigation.outline
{
	public class PDDocumentOutline
	{
		private readonly IReadOnlyList<BookmarkNode> roots;

		internal PDDocumentOutline(IReadOnlyList<BookmarkNode> roots)
		{
			this.roots = roots;
		}

		public PDOutlineItem getFirstChild()
		{
			return PDOutlineItem.At(roots, 0);
		}
	}

	public class PDOutlineItem
	{
		private readonly IReadOnlyList<BookmarkNode> siblings;
		private readonly int index;

		private PDOutlineItem(IReadOnlyList<BookmarkNode> siblings, int index)
		{
			this.siblings = siblings;
			this.index = index;
		}

		internal static PDOutlineItem At(IReadOnlyList<BookmarkNode> list, int index)
		{
			return list != null && index < list.Count ? new PDOutlineItem(list, index) : null;
		}

		public PDOutlineItem getFirstChild()
		{
			return At(siblings[index].Children, 0);
		}

		public PDOutlineItem getNextSibling()
		{
			return At(siblings, index + 1);
		}

		public string getTitle()
		{
			return siblings[index].Title;
		}
	}
}
