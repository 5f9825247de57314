/*
 * Plain record of one search hit, whose fields all start as empty strings rather than null.
 */
namespace eLibrary
{
    public class DBResult
    {
        public string db = "";
        public string isbn = "";
        public string isbndbid = "";
        public string title = "";
        public string titleLong = "";
        public string authors = "";
        public string publisher = "";
        public string physical_description = "";
        public string summary = "";
        public string imageURL = "";
    }
}
