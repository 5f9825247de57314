namespace eLibrary
{
    /// <summary>
    /// Kind of criterias to choose ebooks from
    /// </summary>
    public enum DISPLAY_TYPE
    {
        /// <summary>
        /// Show everything
        /// </summary>
        ALL,

        /// <summary>
        /// Pdf only
        /// </summary>
        BY_TYPE_PDF,

        /// <summary>
        /// Chm only
        /// </summary>
        BY_TYPE_CHM,

        /// <summary>
        /// By keyword 
        /// </summary>
        BY_KEYWORD
    }
}
