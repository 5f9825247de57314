using System;
using System.IO;

namespace eLibrary.Data_Modules.SettingsDal
{
    /// <summary>
    /// The settings of the library's screens, kept under HKCU\Software\eLibrary. A value not stored
    /// yet reads as its default.
    /// </summary>
    static class Settings
    {
        public static UpdateSettings Update = new UpdateSettings();
        public static LibrarySettings Library = new LibrarySettings();
        public static MainFormSettings MainForm = new MainFormSettings();
        public static TagsTreeSettings TagsTree = new TagsTreeSettings();
    }

    class UpdateSettings
    {
        /// <summary>
        /// The same value as the main window's automatic update setting.
        /// </summary>
        public bool AutoCheck
        {
            get { return Properties.Settings.Default.AutomaticUpdate; }
            set { Properties.Settings.Default.AutomaticUpdate = value; }
        }
    }

    class LibrarySettings : StandardSettings
    {
        /// <summary>
        /// The folder of the cover thumbnails; it ends with a separator.
        /// </summary>
        public string CoverImageThumbsPath
        {
            get { return IsStored() ? ReadStringValue() : Path.Combine(Environment.CurrentDirectory, "thumbs") + Path.DirectorySeparatorChar; }
            set { WriteStringValue(value); }
        }

        public bool AutoRenameFiles
        {
            get { return IsStored() ? ReadBoolValue() : false; }
            set { WriteBoolValue(value); }
        }

        public char FileRenameDelimiter
        {
            get { return IsStored() ? ReadCharValue() : '_'; }
            set { WriteCharValue(value); }
        }

        public NamingConvention FilesRenameConvention
        {
            get { return IsStored() ? (NamingConvention)ReadIntValue() : NamingConvention.Title_Author; }
            set { WriteIntValue((int)value); }
        }
    }

    class MainFormSettings : StandardSettings
    {
        public int HorizontalSplitterDistance
        {
            get { return IsStored() ? ReadIntValue() : 200; }
            set { WriteIntValue(value); }
        }
    }

    class TagsTreeSettings : StandardSettings
    {
        /// <summary>
        /// Which tags of the tree are expanded, as TagsTreeControl.GetExpandSettings() writes it.
        /// </summary>
        public string TagsTreeState
        {
            get { return IsStored() ? ReadStringValue() : string.Empty; }
            set { WriteStringValue(value); }
        }
    }
}
