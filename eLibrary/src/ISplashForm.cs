namespace eLibrary
{
    /// <summary>
    /// A splash screen that shows startup status.
    /// </summary>
    public interface ISplashForm
    {
        /// <summary>
        /// Updates the message displayed at the bottom left corner
        /// </summary>
        void SetStatusInfo(string NewStatusInfo);
    }
}
