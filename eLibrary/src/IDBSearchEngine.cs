/*
 * Search contract taking a query, a page number and a result handler.
 */
namespace eLibrary
{
    public interface IDBSearchEngine
    {
        void searchFor(string query, int page_number, ISearchHandler callBack);
    }
}
