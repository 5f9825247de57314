using System;
using System.IO;
using org.pdfbox.pdmodel;
using org.pdfbox.pdmodel.interactive.documentnavigation.outline;

namespace eLibrary
{
		/// <summary>
		/// Class representing a PDF eBook.
		/// </summary>
		public class PDFEbook : AbstractEbook
		{
			/// <summary>
			/// Create a PDF eBook given a filename.
			/// </summary>
			public PDFEbook(String filename) : base(filename)
			{
				// The base constructor runs first, so a missing file throws ArgumentException
				// before the extension is checked. The check ignores case.
				String ext = System.IO.Path.GetExtension(filename);
				ext = ext.ToLower();
				//Make sure the extension is correct:
				if(!ext.Equals(".pdf"))
					throw new Exception(filename  + " is not a PDF ebook.");

				this.type = EBOOKTYPE.PDF;
			}

			/// <summary>
			/// Read the eBook's table of contents using PDFBox.
			/// </summary>
			public override bool readToc(IBookReadingHandler cB)
			{
				PDDocument doc = null;
				try
				{
					doc = PDDocument.load(filename);

					PDDocumentOutline outline = doc.getDocumentCatalog().getDocumentOutline();

					String buf = "";

					if(outline != null)
					{
						PDOutlineItem temp = outline.getFirstChild();

						if(temp != null)
						{
							// Each top-level outline item gets its own toc wrapper, so several
							// sibling toc elements can follow one another with no single root.
							while(temp != null)
							{
						
								buf += "<toc>";
								buf += this.buildTOC(temp, cB);
								buf += "</toc>";

								temp = temp.getNextSibling();
							}
						}
					}

					//Fill the metadata object.
					metadata.setToc(buf);

					doc.close();
					
					// With no outline the TOC is an empty string, so hasToc reports true while
					// this returns false.
					if(buf.Length > 0)
						return true;

					return false;
				}
				catch(Exception)
				{
					// A failure leaves an empty TOC, not null.
					metadata.setToc("");
					if(doc != null)
						doc.close();
				}

				return false;
			}

			/// <summary>
			/// Uses recursion to build a String representing the XML of all items and their children items
			/// contained in the PDF's table of contents.
			/// </summary>
			private string buildTOC(PDOutlineItem item, IBookReadingHandler cB)
			{
				String XMLstring = "";
				XMLstring += "<tocItem>";

				XMLstring += "<topic>" + System.Security.SecurityElement.Escape(item.getTitle()) + "</topic>";
				PDOutlineItem temp = item.getFirstChild();

				if(temp != null)
				{
					XMLstring += "<toc>";

					while(temp != null)
					{
						XMLstring += this.buildTOC(temp, cB);
						temp = temp.getNextSibling();
					}

					XMLstring += "</toc>";
				}

				// Progress is reported once per item, after all its children.
				XMLstring += "</tocItem>";

				//Report reading progression to the book mainly:
				if(cB != null)
					cB.performReadingStep();

				return XMLstring;
			}
		}
}
