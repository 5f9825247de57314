namespace eLibrary
{
    /// <summary>
    /// Told of each file while the library folders are scanned.
    /// </summary>
    public interface ScanHandler
    {
        /// <summary>
        /// Called for each book file found, with the share of the scan done so far. Returning
        /// false stops the scan.
        /// </summary>
        bool ebookAdded(float percent, string filename);
    }
}
