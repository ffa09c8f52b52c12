/*
 * Reads app settings and connection strings from the application configuration, throwing an
 * exception instead of returning null when an entry is absent.
 */
using System;
using System.Web;
using System.Configuration;

public static class WebConfigParameter
{


    public static string getParameter(string parametro) {
        string value = ConfigurationManager.AppSettings[parametro];

        if (value == null)
            throw new Exception("La chiave " + parametro + " non è presente nel file di Configurazione");

        return value;
    }

    public static string getConnectionString(string providerName) {
        ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[providerName];
        // A missing entry and an entry whose connection string is null both leave value null, so
        // both raise the same exception.
        string value = settings == null ? null : settings.ConnectionString;

        if (value == null)
            throw new Exception("La stringa di connesione " + providerName + " non è presente nel file di Configurazione");

        return value;
    }
}
