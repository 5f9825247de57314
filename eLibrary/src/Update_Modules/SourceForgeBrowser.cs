/*
 * Asks an update service whether a newer release exists and returns its version and download
 * address. GetLatestVersion builds a GET query carrying the stored settings Guid, the running
 * assembly's version and the OS value from its AssemblyOperatingSystem attribute. It then reads
 * the whole reply as text and splits it into a VersionInfo.
 */
#region Imports

using System;
using System.Text;
using System.IO;
using System.Net;
using System.Reflection;

using HarvDalObjects;

using eLibrary.Data_Modules;

#endregion

namespace eLibrary.Update_Modules
{
    class SourceForgeBrowser
    {
        /// <summary>                                               
        /// Constructor                                             
        /// </summary>                                              
        public SourceForgeBrowser()
        {
        }

        /// <summary>
        /// Get Latest Version
        /// </summary>
        /// <returns></returns>
        public VersionInfo GetLatestVersion()
        {
            // The query parameters are appended to this base, which already ends with the question
            // mark.
            StringBuilder Url = new StringBuilder("http://updates.example/update_check.php?");

            // Get os and version
            Assembly ass = Assembly.GetExecutingAssembly();

            AssemblyOperatingSystem OS = (AssemblyOperatingSystem)Attribute.GetCustomAttribute(ass, typeof(AssemblyOperatingSystem));
            String Version = ass.GetName().Version.ToString();

            Url.Append("guid=");
            Url.Append(SettingsDal.Settings.Guid);
            Url.Append("&");
            Url.Append("version=");
            Url.Append(Version);
            Url.Append("&");
            Url.Append("os=");
            Url.Append(OS.OperatingSystem);

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(Url.ToString());

            webRequest.Method = "GET";

            HttpWebResponse webResponse;

            // Any failure to get a response returns null rather than throwing, so callers must
            // treat null as "no answer".
            try
            {
                webResponse = (HttpWebResponse)webRequest.GetResponse();
            }
            catch
            {
                return null;
            }

            StreamReader read = new StreamReader(webResponse.GetResponseStream());

            string s = read.ReadToEnd();
            webResponse.Close();

            VersionInfo Return = new VersionInfo();

            try
            {
                Return.Version = s.Substring(0, s.IndexOf("\n"));
                Return.DownloadUrl = s.Substring(s.IndexOf("\n") + 1);
            }
            catch
            {
                Return.Version = Version;
                Return.DownloadUrl = String.Empty;
            }

            return Return;
        }
    }
}
