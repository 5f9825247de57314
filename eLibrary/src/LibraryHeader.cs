using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace eLibrary
{
    /// <summary>
    /// The line above the book list showing what is listed as a trail, e.g. "Tag > Science > Physics".
    /// </summary>
    public class LibraryHeader : Label
    {
        private string[] _Path = new string[0];

        public LibraryHeader(IContainer container)
        {
            container.Add(this);
            TextAlign = ContentAlignment.MiddleLeft;
            Font = new Font(Font, FontStyle.Bold);
        }

        public string[] Path
        {
            get { return _Path; }
            set
            {
                _Path = value;
                Text = string.Join(" > ", value);
            }
        }
    }
}
