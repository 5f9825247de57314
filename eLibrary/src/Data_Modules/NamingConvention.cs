/*
 * Enumerates ten naming choices, each starting with Title and adding Author, Publisher or Num_Isbn
 * in a fixed order.
 */
#region Imports


#endregion

namespace eLibrary.Data_Modules
{                                   
    public enum NamingConvention
    {
        Title,
        Title_Author,
        Title_Author_Publisher,
        Title_Publisher,
        Title_Publisher_Author,
        Title_Num_Isbn,
        Title_Author_Num_Isbn,
        Title_Author_Publisher_Num_Isbn,
        Title_Publisher_Num_Isbn,
        Title_Publisher_Author_Num_Isbn
    }
}
