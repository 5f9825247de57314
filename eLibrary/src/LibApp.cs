/*
 * Keeps the book list and the folders to scan in memory; books enter by scanning folders or
 * importing a library XML file and leave by removal or clearing, and each such change through
 * these methods ends in buildIndex, which rebuilds the title word index from scratch. Folders are
 * saved as a plain text list, books as an XML file built from each book's toXML. The positions in
 * inverted_index stay right only until the list next changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace eLibrary
{
    /// <summary>
    /// The library: its books, the folders they are scanned from, and a word index of their titles.
    /// </summary>
    public class LibApp
    {
        /// <summary>
        /// The characters that separate the words of titles and queries.
        /// </summary>
        public static char[] seps = { ' ', '_', '-', '.', ',', ';', ':', '(', ')', '[', ']', '+', '\'', '"', '!', '?' };

        /// <summary>
        /// Each lower-case word of the titles, with the indexes of its books in getLibrary().
        /// </summary>
        public Dictionary<string, List<int>> inverted_index = new Dictionary<string, List<int>>();

        private List<Ebook> library = new List<Ebook>();
        private List<string> directories = new List<string>();

        /// <summary>
        /// Returns the live list, not a copy; the positions held in inverted_index refer to it.
        /// </summary>
        public List<Ebook> getLibrary()
        {
            return library;
        }

        public int getEbooksCount()
        {
            return library.Count;
        }

        /// <summary>
        /// The folders scanned for books.
        /// </summary>
        public List<string> getDirectories()
        {
            return directories;
        }

        /// <summary>
        /// Linear search by exact, case-sensitive string equality, so another spelling of the same
        /// path counts as a different book.
        /// </summary>
        public Ebook getEbookFromPath(string path)
        {
            foreach (Ebook e in library)
            {
                if (e.getFilename().Equals(path))
                    return e;
            }
            return null;
        }

        /// <summary>
        /// Reads the folders list, one folder a line.
        /// </summary>
        public bool restoreDirectories(string file)
        {
            // The list is cleared before the read, so a missing or unreadable file returns false
            // with no folders left. Empty lines are skipped; other lines are kept as written,
            // spaces included.
            try
            {
                directories.Clear();
                foreach (string line in File.ReadAllLines(file))
                {
                    if (line.Length > 0)
                        directories.Add(line);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool backupDirectories(string file)
        {
            try
            {
                File.WriteAllLines(file, directories.ToArray());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool saveToXML(string file)
        {
            try
            {
                // The document is built as text: the declaration and library root here, each
                // book's element from its toXML, one per line; importLibrary reads the ebook
                // children of this root.
                StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<library>\r\n");
                foreach (Ebook e in library)
                {
                    xml.Append(e.toXML());
                    xml.Append("\r\n");
                }
                xml.Append("</library>\r\n");
                File.WriteAllText(file, xml.ToString(), Encoding.UTF8);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces rather than merges: with the list emptied first, the duplicate check skips
        /// nothing, and a failed read leaves an empty or partly filled library.
        /// </summary>
        public bool restoreLibrary(string file)
        {
            library.Clear();
            return importLibrary(file);
        }

        public bool exportLibrary(string file)
        {
            return saveToXML(file);
        }

        /// <summary>
        /// Adds the books of a library file that this library lacks. A book whose file is gone is
        /// left out.
        /// </summary>
        public bool importLibrary(string file)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(file);

                // Books already listed, matched by path, are skipped, so importing the same file
                // twice adds nothing the second time.
                foreach (XmlNode node in doc.DocumentElement.SelectNodes("ebook"))
                {
                    string path = node.SelectSingleNode("path").InnerText;
                    if (getEbookFromPath(path) != null)
                        continue;

                    Ebook book = createEbook(path);
                    if (book == null)
                        continue;

                    XmlNode meta = node.SelectSingleNode("metadata");
                    // Metadata is copied only when an ISBN element exists; each other element
                    // named below must then be present too, since a missing one throws and ends
                    // the whole import.
                    if (meta != null && meta.SelectSingleNode("ISBN") != null)
                    {
                        DBResult res = new DBResult();
                        res.title = meta.SelectSingleNode("Title").InnerText;
                        res.titleLong = meta.SelectSingleNode("TitleLong").InnerText;
                        res.authors = meta.SelectSingleNode("AuthorsText").InnerText;
                        res.publisher = meta.SelectSingleNode("PublisherText").InnerText;
                        res.physical_description = meta.SelectSingleNode("Description").InnerText;
                        res.isbn = meta.SelectSingleNode("ISBN").InnerText;
                        res.isbndbid = meta.SelectSingleNode("IsbnDBId").InnerText;
                        res.summary = meta.SelectSingleNode("Summary").InnerText;
                        res.imageURL = meta.SelectSingleNode("ImageURL").InnerText;
                        res.db = meta.SelectSingleNode("DBType").InnerText;
                        book.getMetadata().setDBInfo(res);
                    }

                    library.Add(book);
                }
                buildIndex();
                return true;
            }
            catch (Exception)
            {
                // Rebuilt on failure too, because books added before the error stay in the list.
                buildIndex();
                return false;
            }
        }

        public bool removeEbook(string path)
        {
            Ebook book = getEbookFromPath(path);
            if (book == null)
                return false;

            // Removal shifts later books down one place, so the index is rebuilt to keep its
            // positions right.
            library.Remove(book);
            buildIndex();
            return true;
        }

        public void clearLibrary()
        {
            library.Clear();
            buildIndex();
        }

        /// <summary>
        /// Walks every folder and its subfolders, adds each new PDF and CHM book, and reports each
        /// book file to the handler.
        /// </summary>
        public void scanCollection(ScanHandler handler)
        {
            // All matching files are gathered first so progress can be given as a share of the
            // full count.
            List<string> files = new List<string>();
            foreach (string dir in directories)
            {
                if (!Directory.Exists(dir))
                    continue;
                foreach (string f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
                {
                    string ext = Path.GetExtension(f).ToLower();
                    if (ext.Equals(".pdf") || ext.Equals(".chm"))
                        files.Add(f);
                }
            }

            for (int i = 0; i < files.Count; i++)
            {
                if (getEbookFromPath(files[i]) == null)
                {
                    Ebook book = createEbook(files[i]);
                    if (book != null)
                        library.Add(book);
                }

                // Every file is reported, known or new; with 4 files the second reports 50. A
                // false answer from ebookAdded stops the scan, and the index is still rebuilt for
                // what was added.
                if (handler != null && !handler.ebookAdded((i + 1) * 100f / files.Count, files[i]))
                    break;
            }
            buildIndex();
        }

        /// <summary>
        /// Picks the class by extension, CHM or else PDF; any exception from the constructor
        /// becomes null.
        /// </summary>
        private static Ebook createEbook(string path)
        {
            try
            {
                if (Path.GetExtension(path).ToLower().Equals(".chm"))
                    return new CHMEbook(path);
                return new PDFEbook(path);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Splits each lower-cased title on seps, skipping the empty pieces that adjacent
        /// separators give; a word repeated in one title is listed once for that book. Titles "C#
        /// in Depth" at 0 and "Depth-First" at 1 give depth -&gt; [0, 1].
        /// </summary>
        private void buildIndex()
        {
            inverted_index.Clear();
            for (int i = 0; i < library.Count; i++)
            {
                foreach (string word in library[i].getTitle().ToLower().Split(seps))
                {
                    if (word.Length == 0)
                        continue;
                    if (!inverted_index.ContainsKey(word))
                        inverted_index[word] = new List<int>();
                    if (!inverted_index[word].Contains(i))
                        inverted_index[word].Add(i);
                }
            }
        }
    }
}
