/*
 * Receives search progress, the finished page of results and the paging state, and toggles the
 * previous and next links.
 */
using System.Collections.Generic;

namespace eLibrary
{
    public interface ISearchHandler
    {
        void searchProgressChanged(float percent);
        void searchDone(List<DBResult> results, int page_number, int totalResults, int page_size);
        void enablePreviousLink(bool enabled);
        void enableNextLink(bool enabled);
    }
}
