using eLibrary.Data_Modules;

namespace eLibrary.Library_Modules
{
    /// <summary>
    /// How BookFilesRenaming names the files it moves: renamed by FilesRenameConvention with the
    /// words joined by FileRenameDelimiter, or (AutoRenameFiles false) under their own names.
    /// </summary>
    public class RenameSettings
    {
        public bool AutoRenameFiles = false;
        public char FileRenameDelimiter = '_';
        public NamingConvention FilesRenameConvention = NamingConvention.Title_Author;
    }
}
