using System;
using System.IO;
using org.pdfbox.pdmodel;
using HtmlHelp;

namespace eLibrary
{
	public interface Ebook
	{
		/// <summary>
		/// Parses the eBook's TOC if it has one, and fills the TOC property.
		/// Returns true if the TOC was read, false otherwise.
		/// </summary>
		bool readToc(IBookReadingHandler cB);

		/// <summary>
		/// Get this book's full path on the disk.
		/// </summary>
		string getFilename();

		/// <summary>
		/// Get this book's directory on the disk.
		/// </summary>
		string getDirectory();

		/// <summary>
		/// Get this book's title (as found in the header or just the filename).
		/// </summary>
		string getTitle();

		/// <summary>
		/// Get the total size of this book in bytes.
		/// </summary>
		long getSize();

		/// <summary>
		/// Get this eBook's type.
		/// </summary>
		EBOOKTYPE getType();

		/// <summary>
		/// Get this book's metadata.
		/// </summary>
		EbookMetadata getMetadata();

		/// <summary>
		/// Replace the path for this book itemfound in folder with folder.
		/// </summary>
		void replaceFolder(string old, string folder);

		/// <summary>
		/// Returns this book's path and metadata as the XML stored in the library file.
		/// </summary>
		string toXML();
	}

	
	public abstract class AbstractEbook : Ebook
	{
		/// <summary>
		/// Full path of the eBook on the disk.
		/// </summary>
		protected String filename;

		/// <summary>
		/// The eBook's size in bytes.
		/// </summary>
		protected long fileSize;

		/// <summary>
		/// The eBook's type (pdf, chm, ...).
		/// </summary>
		protected EBOOKTYPE type;

		/// <summary>
		/// The eBook's metadata.
		/// </summary>
		protected EbookMetadata metadata;

		/// <summary>
		/// The eBook's title found in the headers or the file's name.
		/// </summary>
		private String title;

		/// <summary>
		/// Directory of the eBook.
		/// </summary>
		private string directory;

		/// <summary>
		/// The file must exist when the book is built. Its size, directory and title are read once
		/// here and never refreshed.
		/// </summary>
		public AbstractEbook(String filename)
		{
			//If the filename doesn't represent a file, abort.
			if(!System.IO.File.Exists(filename))
				throw new ArgumentException("The filename must be a valid file on the disk.", filename );

			//Initialize parameters
			this.filename = filename;

			FileInfo f = new FileInfo(filename);
			this.fileSize = f.Length;

			// This stays UNKNOWN until a subclass constructor sets its own type after this
			// constructor returns.
			this.type = EBOOKTYPE.UNKNOWN;

			this.directory = System.IO.Path.GetDirectoryName(filename);
			this.title = System.IO.Path.GetFileNameWithoutExtension(filename);
			
			this.metadata = new EbookMetadata();
		}

		public String toXML()
		{
			String xml = "";

			xml += "<ebook>";
			xml += "<path>" + AbstractEbook.normalizeXML(filename) + "</path>";

			if(metadata != null)
				xml += metadata.toXML();
			else
				xml += "<metadata></metadata>";

			xml += "</ebook>";

			return xml;
		}

		public abstract bool readToc(IBookReadingHandler cB);

		/// <summary>
		/// Ampersands must be escaped first, or the &amp; added by the other replacements would be
		/// escaped again: "a&lt;b&amp;c" gives "a&amp;lt;b&amp;amp;c". Quotes are left alone, so
		/// the result suits element text only. buf must not be null.
		/// </summary>
		public static String normalizeXML(String buf)
		{
			String retour = buf.Replace("&", "&amp;");
			retour = retour.Replace("<", "&lt;");
			retour = retour.Replace(">", "&gt;");

			return retour;
		}

		/// <summary>
		/// Returns this eBook's directory.
		/// </summary>
		public string getDirectory()
		{
			return this.directory;
		}

		/// <summary>
		/// Returns this eBook's filename.
		/// </summary>
		public String getFilename()
		{
			return this.filename;
		}

		/// <summary>
		/// Returns this eBook's title.
		/// </summary>
		public String getTitle()
		{
			return this.title;
		}

		/// <summary>
		/// Returns the size of this eBook in bytes.
		/// </summary>
		public long getSize()
		{
			return this.fileSize;
		}

		/// <summary>
		/// Get's this eBook's type.
		/// </summary>
		public EBOOKTYPE getType()
		{
			return this.type;
		}

		/// <summary>
		/// Get this eBook's metadata.
		/// </summary>
		public EbookMetadata getMetadata()
		{
			return this.metadata;
		}

		/// <summary>
		/// Replaces the path old with folder in this item's path (if old is contained exactly).
		/// </summary>
		public void replaceFolder(string old, string folder)
		{
				// Only a book directly in old moves. Books in subfolders of old keep their path,
				// because the directory must match exactly.
				if(this.directory.Equals(old))
				{
					this.directory = folder;
					// filename feeds GetHashCode, so a book held in a hashed collection has to be
					// taken out before this call and put back after.
					this.filename = this.filename.Replace(old, folder);
				}
			
		}

		public override bool Equals(object obj)
		{
			if (obj == this)
				return true;

			if (obj == null) 
				return false;

			// The runtime type must match exactly, and paths compare case-sensitively. The same
			// file reached with different letter case counts as a different book.
			if (obj.GetType() != this.GetType())
				return false;

			Ebook other = (Ebook)obj;

			//General contract for the equals method : two equal objects must have equal
			//hashcodes.
			if(other.getFilename().Equals(this.filename))
				return true;

			return false;
		}

		public override int GetHashCode()
		{
			return this.filename.GetHashCode();
		}
	}
}
