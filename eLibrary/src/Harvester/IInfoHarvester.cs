#region Imports

using System.Collections.Generic;

using DataObjects;

#endregion

namespace eLibrary.Harvester
{
    /// <summary>
    /// Which languages are currently supported for the isbn data downloads
    /// </summary>
    public enum SupportedLanguages
    {
        /// <summary>
        /// English is zero, the enum's default value. Each harvester reports through
        /// CanHandleLanguage which members it covers, so every implementation must decide about any
        /// member added here.
        /// </summary>
        English,
        German,
        French,
        Japan,
        Spanish
    }

    /// <summary>
    /// All iPlugins in eLibrary must support the following interface
    /// 
    /// Methods on this interface are used to request book info from the iPlug
    /// </summary>
    public interface IInfoHarvester
    {
        /// <summary>
        /// Can Handle
        /// </summary>
        /// <param name="language"></param>
        /// <returns></returns>
        bool CanHandleLanguage(SupportedLanguages language);

        /// <summary>
        /// Get Url For ISBN
        /// </summary>
        /// <param name="ISBN"></param>
        /// <returns></returns>
        string GetUrlForISBN(string ISBN);

        /// <summary>
        /// Download Book Info
        /// </summary>
        /// <param name="ISBN"></param>
        /// <returns></returns>
        DbBook DownloadBookInfo(string ISBN);

        /// <summary>
        /// Download Book Tags
        /// </summary>
        /// <param name="ISBN"></param>
        /// <returns></returns>
        List<DbTag> DownloadBookTags(string ISBN);

        /// <summary>
        /// Display Name
        /// </summary>
        /// <returns></returns>
        string DisplayName();
    }
}
