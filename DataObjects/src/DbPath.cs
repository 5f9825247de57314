using System.IO;

namespace DataObjects
{
    /// <summary>
    /// A book file path that can be marked as the default; a table it is added to listens for that
    /// change.
    /// </summary>
    public class DbPath
    {
        bool _IsDefault = false;
        string _file = string.Empty;
        public DbPath() { }

        public string File 
        {
            get { return _file; }
            set { _file = value; }
        }
        public string Extension
        {
            get { return Path.GetExtension(_file); }
        }
      
        public bool IsDefault
        {
            get { return _IsDefault; }
            set {
                // The field is set before the event fires, so a handler that throws leaves the
                // item marked default anyway.
                _IsDefault = value;
                //When is Link default notify related table to changes this property 
                //because should check for other link default because there should to exist just one link default in all links  .
                if (SetAsDefaultFile != null) SetAsDefaultFile(this);
            }
        }
        public event ChangedEventHandler SetAsDefaultFile;
           
    }
}
