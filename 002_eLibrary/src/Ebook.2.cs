using System.Windows.Forms;

namespace eLibrary
{
    /// <summary>
    /// Defines a general E-Book
    /// </summary>
    public interface Ebook
    {
 
        /// <summary>
        /// directory of the ebook
        /// </summary>
        string getDirectory();

        //
        // filename:  just the name without the directory
        //
        string getFilename();

        /// <summary>
        /// Reads Title from the Ebook
        /// </summary>
        string getTitle();

        /// <summary>
        /// Size of the ebook file.
        /// </summary>
        long getSize();

        EBOOKTYPE getType();

        /// <summary>
        /// Metadata held for this book.
        /// </summary>
        EbookMetadata getMetadata();

        /// <summary>
        /// Returns ebook determining data as xml.
        /// </summary>
        /// <remarks>
        /// Meant to store it or transfer it
        /// 
        /// <c>
        /// &lt;xmlschema&gt;
        /// &lt;filedata name="typ"&gt;PDF/CHM&lt;/filedata&gt;
        /// &lt;filedata name="path"&gt;c:\test.pdf&lt;/filedata&gt;
        /// &lt;/xmlschema&gt;
        /// </c>
        /// </remarks>
        string toXML();

        /// <summary>
        /// Reads the ToC of the book. Does nothing if a book doesnot has a ToC
        /// </summary>
        bool readToc(IBookReadingHandler cB);

        /// <summary>
        /// Replaces the folder part of the stored path with newFolder, for use when a library
        /// folder moves.
        /// </summary>
        void replaceFolder(string folder, string newFolder);
        

    }
}
