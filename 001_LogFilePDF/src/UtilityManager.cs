/*
 * Reads a required appSettings value, returning it only when present and non-empty.
 */
using System;
using System.Configuration;

namespace LogFilePDF
{
    class UtilityManager
    {
        public static string getAppSetting(string chiave)
        {
            // A missing key maps to an empty string, so missing and empty values both throw below.
            String stringa = ConfigurationManager.AppSettings[chiave] == null ? "" : ConfigurationManager.AppSettings[chiave];
            if (stringa != string.Empty)
                return stringa; 
            
            throw new Exception("Nel file di configurazione non è presente la chiave: " + chiave);
        }

    }
}
