using System;
using System.IO;
using HtmlHelp;
using System.Collections;

namespace eLibrary
{
	/// <summary>
	/// Class representing a CHM eBook.
	/// </summary>
	public class CHMEbook : AbstractEbook
	{
		/// <summary>
		/// Create a CHM eBook given a filename.
		/// </summary>
		public CHMEbook(String filename) : base(filename)
		{
			String ext = System.IO.Path.GetExtension(filename);
			ext = ext.ToLower();
			//Make sure the extension is correct:
			if(!ext.Equals(".chm"))
				throw new Exception(filename  + " is not a CHM ebook.");

			this.type = EBOOKTYPE.CHM;
		}

		/// <summary>
		/// Read the eBook's table of contents using the modified HTMLHelp library.
		/// </summary>
		public override bool readToc(IBookReadingHandler cB)
		{
			HtmlHelpSystem chm = null;
			try
			{
				chm = new HtmlHelpSystem();
				chm.OpenFile(filename);
				

				if(chm.HasTableOfContents)
				{
					String buf = this.buildTOC(chm.TableOfContents.TOC, cB);
		
					// All top-level entries share one toc root, unlike PDFEbook.
					String retour = "<toc>" + buf + "</toc>";

					//Set the reader's TOC to our own.
					metadata.setToc(retour);
					chm.CloseAllFiles();
					return true;
				}

				chm.CloseAllFiles();
				// A file without a table of contents gets an empty string, so hasToc still reports
				// true.
				metadata.setToc("");
				return false;
			}
			catch(Exception)
			{
				// A failure sets the TOC to null, so hasToc then reports false.
				metadata.setToc(null);
				if(chm != null)
					chm.CloseAllFiles();
			}

			return false;
		}

		/// <summary>
		/// Build the TOC as XML based on an ArrayList of TOCItems.
		/// </summary>
		private String buildTOC(ArrayList tocItems, IBookReadingHandler cB)
		{
			String XMLstring = "";

			foreach(TOCItem item in tocItems)
			{
				XMLstring += "<tocItem>";

				XMLstring += "<topic>" + System.Security.SecurityElement.Escape(item.Name) + "</topic>";
				ArrayList tempList = item.Children;

				// The nested toc is written only when there are children, so leaf items hold just
				// a topic.
				if(tempList.Count > 0)
				{
					XMLstring += "<toc>";
					XMLstring += this.buildTOC(tempList, cB);
					XMLstring += "</toc>";
				}

				XMLstring += "</tocItem>";

				//Report reading progression to the book:
				if(cB != null)
					cB.performReadingStep();
			}

			return XMLstring;
		}
	}
}
