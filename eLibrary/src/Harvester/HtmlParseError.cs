using System;

namespace eLibrary.Harvester
{
    /// <summary>
    /// Raised by a harvester when an answer lacks a field of the book it must hold.
    /// </summary>
    public class HtmlParseError : Exception
    {
        public string BookField;

        public HtmlParseError(string BookField)
            : base("Could not read the book's " + BookField)
        {
            this.BookField = BookField;
        }
    }
}
