using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DataObjects;
using eLibrary.Data_Modules;

namespace eLibrary.Library_Modules
{
    /// <summary>
    /// Renames or moves the files of a book and stores their new paths in the library.
    /// </summary>
    public class BookFilesRenaming
    {
        public enum RenameStatus
        {
            OK,
            FileNotFound,
            FileExists,
            Failed
        }

        /// <summary>
        /// What became of one file: its path before, its path now and how it went.
        /// </summary>
        public class RenameResult
        {
            public DbPath oldPath;
            public DbPath newPath;
            public RenameStatus status;
        }

        private DbBook book;
        private LibraryDal dal;

        public BookFilesRenaming(DbBook book, LibraryDal dal)
        {
            this.book = book;
            this.dal = dal;
        }

        /// <summary>
        /// Renames the files in their own folders as the library's settings say.
        /// </summary>
        public List<RenameResult> RenameBook()
        {
            RenameSettings settings = new RenameSettings();
            settings.AutoRenameFiles = Data_Modules.SettingsDal.Settings.Library.AutoRenameFiles;
            settings.FileRenameDelimiter = Data_Modules.SettingsDal.Settings.Library.FileRenameDelimiter;
            settings.FilesRenameConvention = Data_Modules.SettingsDal.Settings.Library.FilesRenameConvention;
            return Relocate(null, settings);
        }

        /// <summary>
        /// Moves the files into folder, renamed when settings.AutoRenameFiles is set.
        /// </summary>
        public List<RenameResult> MoveBook(string folder, RenameSettings settings)
        {
            return Relocate(folder, settings);
        }

        /// <summary>
        /// folder null keeps each file in its own folder. A file that is missing, or whose new name
        /// is taken, keeps its path; the book's paths are stored again afterwards.
        /// </summary>
        private List<RenameResult> Relocate(string folder, RenameSettings settings)
        {
            List<RenameResult> results = new List<RenameResult>();
            DbPathTable newPaths = new DbPathTable();
            int number = 0;
            foreach (DbPath path in book.Paths)
            {
                number++;
                RenameResult result = new RenameResult();
                result.oldPath = path;
                result.newPath = new DbPath();
                result.newPath.File = path.File;
                result.status = RenameStatus.OK;

                string name = settings.AutoRenameFiles
                    ? BuildName(settings, number) + Path.GetExtension(path.File)
                    : Path.GetFileName(path.File);
                string target = Path.Combine(folder ?? Path.GetDirectoryName(path.File), name);

                if (!File.Exists(path.File))
                    result.status = RenameStatus.FileNotFound;
                else if (Path.GetFullPath(target) != Path.GetFullPath(path.File))
                {
                    if (File.Exists(target))
                        result.status = RenameStatus.FileExists;
                    else
                    {
                        try
                        {
                            File.Move(path.File, target);
                            result.newPath.File = target;
                        }
                        catch (Exception)
                        {
                            result.status = RenameStatus.Failed;
                        }
                    }
                }
                result.newPath.IsDefault = path.IsDefault;
                newPaths.Add(result.newPath);
                results.Add(result);
            }

            dal.UpdateBookPaths(newPaths, book.ISBN);
            book.Paths = newPaths;
            return results;
        }

        /// <summary>
        /// The fields the convention names (Num is the file's number within the book), each word
        /// joined by the delimiter, without characters a file name cannot hold.
        /// </summary>
        private string BuildName(RenameSettings settings, int number)
        {
            List<string> words = new List<string>();
            foreach (string field in settings.FilesRenameConvention.ToString().Split('_'))
            {
                string text;
                switch (field)
                {
                    case "Title": text = book.Title; break;
                    case "Author": text = book.Authors; break;
                    case "Publisher": text = book.Publication; break;
                    case "Num": text = number.ToString(); break;
                    default: text = book.ISBN; break;
                }
                StringBuilder clean = new StringBuilder();
                foreach (char c in text)
                    clean.Append("\\/:*?\"<>|".IndexOf(c) >= 0 ? ' ' : c);
                words.AddRange(clean.ToString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            }
            return string.Join(settings.FileRenameDelimiter.ToString(), words.ToArray());
        }
    }
}
