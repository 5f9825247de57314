#region Imports

using System.Collections.Generic;

using DataObjects;

#endregion

namespace eLibrary
{
    /// <summary>
    /// Batch callbacks take whole lists of changed books or tags. Only BookTagsUpdated takes a
    /// single book.
    /// </summary>
    public interface IUpdateNotifier
    {
        /// <summary>
        /// Books Where Updated
        /// </summary>
        /// <param name="Books"></param>
        void BooksWhereUpdated(List<DbBook> Books);

        /// <summary>
        /// Books Where Added
        /// </summary>
        /// <param name="Books"></param>
        void BooksWhereAdded(List<DbBook> Books);

        /// <summary>
        /// Books Where Deleted
        /// </summary>
        /// <param name="Books"></param>
        void BooksWhereDeleted(List<DbBook> Books);

        /// <summary>
        /// Google Tags Added
        /// </summary>
        /// <param name="Tags"></param>
        void GoogleTagsAdded(List<DbTag> Tags);

        /// <summary>
        /// Book Tags Updated
        /// </summary>
        /// <param name="Book"></param>
        void BookTagsUpdated(DbBook Book);
    }
}
