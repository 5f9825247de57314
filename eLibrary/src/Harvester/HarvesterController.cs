using System.Collections.Generic;

namespace eLibrary.Harvester
{
    /// <summary>
    /// Knows the book information harvesters the program offers.
    /// </summary>
    public static class HarvesterController
    {
        /// <summary>
        /// A new list of all harvesters, in the order they are offered.
        /// </summary>
        public static List<IInfoHarvester> GetHarvestersList()
        {
            List<IInfoHarvester> harvesters = new List<IInfoHarvester>();
            harvesters.Add(new Google.FetcherEnglish());
            return harvesters;
        }
    }
}
