/*
 * Reads application appSettings values by key for callers.
 */
using System;
using System.Configuration;

namespace GardaZa.Utilities
{
    public static class UtilityManager
    {
        public static string getAppSetting(string chiave)
        {
            // A missing key gives null from the indexer, which is turned into an empty string so
            // callers never receive null.
            if (ConfigurationManager.AppSettings[chiave] != null)
                return ConfigurationManager.AppSettings[chiave];
            else
                return String.Empty;
        }
    }
}
