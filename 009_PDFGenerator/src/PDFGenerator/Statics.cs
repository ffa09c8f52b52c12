/*
 * A private flag that is true only when the "privateClient" app setting is exactly "true"; any
 * exception while reading it gives false.
 */
using System.Configuration;

namespace PDFGenerator
{
    public static class Statics
    {
        private static bool IsPrivateClient
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["privateClient"] == "true";
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
