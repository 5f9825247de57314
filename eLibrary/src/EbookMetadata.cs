using System;

namespace eLibrary
{
	/// <summary>
	/// Base metadata class.
	/// </summary>
	public class EbookMetadata
	{
		private String toc;
		private DBResult dbInfo;

		public EbookMetadata(String contents)
		{
			toc = contents;
		}

		public EbookMetadata()
		{

		}

		/// <summary>
		/// Indicates if this eBook has a TOC.
		/// </summary>
		public bool hasToc()
		{
			// An empty string still counts as a TOC. Only null means none, so a reader that found
			// no entries still reports true.
			if(this.toc == null)
				return false;

			return true;
		}

		public bool hasDBInfo()
		{
			if(this.dbInfo == null)
				return false;

			return true;
		}

		/// <summary>
		/// Get the book's table of contents as a string of XML.
		/// </summary>
		public String getToc()
		{
			return this.toc;
		}

		/// <summary>
		/// Set book's table of contents
		/// </summary>
		public void setToc(String cont)
		{
			this.toc = cont;
		}

		/// <summary>
		/// Get the book's DB info.
		/// </summary>
		public DBResult getDBInfo()
		{
			return this.dbInfo;
		}

		/// <summary>
		/// Set book's DB metadata.
		/// </summary>
		public void setDBInfo(DBResult info)
		{
			this.dbInfo = info;
		}

		/// <summary>
		/// Returns a representation of all metadata information in XML format.
		/// </summary>
		public String toXML()
		{
			// Only catalogue fields are written; the TOC itself never appears in this XML. Without
			// DB info the result is an empty metadata element, the same shape AbstractEbook.toXML
			// writes when metadata is null.
			String xml = "";

			xml += "<metadata>";

			if(this.hasDBInfo())
			{
				// Each field goes through normalizeXML, which needs a non-null string.
				xml += "<Title>" + AbstractEbook.normalizeXML(dbInfo.title) + "</Title>";
				xml += "<TitleLong>" + AbstractEbook.normalizeXML(dbInfo.titleLong) + "</TitleLong>";
				xml += "<AuthorsText>" + AbstractEbook.normalizeXML(dbInfo.authors) + "</AuthorsText>";
				xml += "<PublisherText>" + AbstractEbook.normalizeXML(dbInfo.publisher) + "</PublisherText>";
				xml += "<Description>" + AbstractEbook.normalizeXML(dbInfo.physical_description) + "</Description>";
				xml += "<ISBN>" + AbstractEbook.normalizeXML(dbInfo.isbn) + "</ISBN>";
				xml += "<IsbnDBId>" + AbstractEbook.normalizeXML(dbInfo.isbndbid) + "</IsbnDBId>";
				xml += "<Summary>" + AbstractEbook.normalizeXML(dbInfo.summary) + "</Summary>";
				xml += "<ImageURL>" + AbstractEbook.normalizeXML(dbInfo.imageURL) + "</ImageURL>";
				xml += "<DBType>" + AbstractEbook.normalizeXML(dbInfo.db) + "</DBType>";
			}

			xml += "</metadata>";

			return xml;
		}

	}
}
