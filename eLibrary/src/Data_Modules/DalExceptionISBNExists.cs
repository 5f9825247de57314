using System;

namespace eLibrary.Data_Modules
{
    /// <summary>
    /// Raised when a book is inserted with an ISBN that the library already holds.
    /// </summary>
    public class DalExceptionISBNExists : Exception
    {
    }
}
