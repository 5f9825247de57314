/*
 * Holds one book's catalogue data as a mutable record. Authors can be read or written either as a
 * list or as one comma-separated string, and both views share the same backing list. The remaining
 * fields are public and start with defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DataObjects
{
  public class DbBook
  {
    public override string ToString()
    {
      // Only the ISBN is shown, so two books with the same ISBN print the same.
      return ISBN;
    }

    public string ISBN
    {
      get { return _ISBN; }
      set { _ISBN = value; }
    }
    public string Title
    {
      get { return _Title; }
      set { _Title = value; }
    }
    public string Authors
    {
      get
      {
        // With no author list set this gives an empty string, and so does an empty list.
        if (_Authors == null)
          return string.Empty;

        StringBuilder returnResult;
        returnResult = new StringBuilder();

        foreach (string author in _Authors)
        {
          // Puts a separator only between names, so ["A","B"] gives "A, B".
          if (returnResult.Length > 0)
          {
            returnResult.Append(", ");
          }
          returnResult.Append(author);
        }

        return returnResult.ToString();
      }
      set
      {
        // Replaces any earlier list: "A, B" becomes ["A","B"], and an empty string yields one
        // empty entry.
        _Authors = new List<string>();
        foreach (string author in value.Split(','))
        {
          _Authors.Add(author.Trim());
        }
      }
    }

    public List<string> AuthorsList
    {
      // Returns the same list instance, which may be null, so edits through it also change
      // Authors.
      get { return _Authors; }
      set { _Authors = value; }
    }

    public string Publication
    {
      get { return _Publication; }
      set { _Publication = value; }
    }
    public string ImagePath
    {
      get { return _ImagePath; }
      set { _ImagePath = value; }
    }

    // Private members
    private string _ISBN = string.Empty;
    private string _Title = string.Empty;
    private List<string> _Authors = null;
    private string _Publication = string.Empty;
    private string _ImagePath = string.Empty;
    // Public members

    public DateTime PublishDate = System.DateTime.Now;
    public DbPathTable Paths = new DbPathTable();
    public List<DbTag> Tags = new List<DbTag>();
    public string Description = string.Empty;
    public int Rating = 0;
    public string DownloadUrl = string.Empty;
  }
}
