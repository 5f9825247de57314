using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace eLibrary
{
    /// <summary>
    /// Guesses the ISBN of a book file: from an ISBN written in its name, else from the first book
    /// that a Google Books title search by the words of the name finds.
    /// </summary>
    public class IsbnGuesser
    {
        /// <summary>
        /// owner is the window the guess is made for; the guess itself needs nothing from it, so
        /// it can run on a worker thread.
        /// </summary>
        public IsbnGuesser(Form owner)
        {
        }

        /// <summary>
        /// The guessed ISBN, or an empty string when none is found.
        /// </summary>
        public string GuessBookIsbn(string name, string file)
        {
            Harvester.IsbnTools tools = new Harvester.IsbnTools();
            // Runs of digits, possibly split by hyphens, ending in a digit or X: 978-1-930153-05-9, 193015305X.
            foreach (Match m in Regex.Matches(name, @"\d[\d-]*[\dXx]"))
            {
                string candidate = m.Value.Replace("-", "").ToUpperInvariant();
                if (tools.IsIsbnValid(candidate))
                    return candidate;
            }

            List<string> words = new List<string>();
            foreach (Match m in Regex.Matches(name, @"[\p{L}\p{N}#+]+"))
                words.Add(m.Value);
            if (words.Count == 0)
                return string.Empty;

            List<string> isbns = new Harvester.Google.FetcherEnglish().SearchIsbns(string.Join(" ", words.ToArray()));
            return isbns.Count > 0 ? isbns[0] : string.Empty;
        }
    }
}
