/*
 * Relays change reports to registered listeners. Views register on the book list, the tag list or
 * both, and each Report method calls the matching IUpdateNotifier method on every listener in that
 * list, in registration order. The single-book overloads wrap the book in a one-element list, so
 * listeners always receive lists. A book-tag change goes to both lists, so a listener registered
 * on both hears it twice.
 */
using System.Collections.Generic;

using DataObjects;

namespace eLibrary
{
    /// <summary>
    /// Keeps the registered book views and tag trees and passes each report of a change on to them.
    /// </summary>
    static class UpdateNotifierManager
    {
        private static List<IUpdateNotifier> BooksNotifiers = new List<IUpdateNotifier>();
        private static List<IUpdateNotifier> TagsNotifiers = new List<IUpdateNotifier>();

        public static void RegisterMeOnBooks(IUpdateNotifier notifier)
        {
            BooksNotifiers.Add(notifier);
        }

        public static void RegisterMeOnTags(IUpdateNotifier notifier)
        {
            TagsNotifiers.Add(notifier);
        }

        /// <summary>
        /// Neither list checks for duplicates: a notifier registered twice is called twice per
        /// report, and Remove drops only its first entry.
        /// </summary>
        public static void UnRegisterMeOnTags(IUpdateNotifier notifier)
        {
            TagsNotifiers.Remove(notifier);
        }

        public static void ReportBooksAdded(DbBook Book)
        {
            ReportBooksAdded(new List<DbBook> { Book });
        }

        public static void ReportBooksAdded(List<DbBook> Books)
        {
            // Iterating over a ToArray copy lets a notifier register or unregister during the
            // call, since changing the list itself in mid-foreach would throw
            // InvalidOperationException.
            foreach (IUpdateNotifier notifier in BooksNotifiers.ToArray())
                notifier.BooksWhereAdded(Books);
        }

        public static void ReportBooksUpdated(DbBook Book)
        {
            ReportBooksUpdated(new List<DbBook> { Book });
        }

        public static void ReportBooksUpdated(List<DbBook> Books)
        {
            foreach (IUpdateNotifier notifier in BooksNotifiers.ToArray())
                notifier.BooksWhereUpdated(Books);
        }

        public static void ReportBooksDeleted(DbBook Book)
        {
            ReportBooksDeleted(new List<DbBook> { Book });
        }

        public static void ReportBooksDeleted(List<DbBook> Books)
        {
            foreach (IUpdateNotifier notifier in BooksNotifiers.ToArray())
                notifier.BooksWhereDeleted(Books);
        }

        public static void ReportGoogleTagsAdded(List<DbTag> Tags)
        {
            foreach (IUpdateNotifier notifier in TagsNotifiers.ToArray())
                notifier.GoogleTagsAdded(Tags);
        }

        public static void ReportBookTagsUpdated(string ISBN)
        {
            // The only field this method sets on the DbBook is ISBN; any other field keeps
            // whatever DbBook's constructor gives it.
            DbBook Book = new DbBook();
            Book.ISBN = ISBN;
            ReportBookTagsUpdated(Book);
        }

        public static void ReportBookTagsUpdated(DbBook Book)
        {
            foreach (IUpdateNotifier notifier in BooksNotifiers.ToArray())
                notifier.BookTagsUpdated(Book);
            foreach (IUpdateNotifier notifier in TagsNotifiers.ToArray())
                notifier.BookTagsUpdated(Book);
        }
    }
}
