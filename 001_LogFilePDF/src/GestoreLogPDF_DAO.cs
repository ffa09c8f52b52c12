using System;
using System.Collections.Generic;
using System.Data;

namespace LogFilePDF
{
    /// <summary>
    /// La classe di gestione delle procedure del log pdf
    /// </summary>
    class GestoreLogPDF_DAO
    {
        #region operazioni

        /// <summary>
        /// Il metodo che permette l'inserimento di una traccia nel log dei pdf mediante
        /// una procedura di scrittura
        /// </summary>
        /// <param name="logData">La classe che rappresenta i campi che contiene
        /// una traccia di log</param>
        /// <param name="ev"> il tipo di evento</param>
        public static void scrivi(GestoreLogPDF logData,EventLog ev)
        {
            List<Parametro> lp = new List<Parametro>();
            Parametro p = new Parametro();
           
            p.ParameterName = "Applicativo";
            p.Value = logData.Applicativo;
            lp.Add(p);

            p = new Parametro();
            p.ParameterName = "Tipo";
            // The enum's integer is sent, so the stored codes follow the numbers declared in
            // EventLog.
            p.Value = (int)ev;
            lp.Add(p);

            p = new Parametro();
            p.ParameterName = "IDImage";
            // An id of 0 or less is sent as DBNull, so entries written without a PDF get a null
            // IDImage.
            if(logData.IdentificativoPdf > 0)
                p.Value = logData.IdentificativoPdf;
            else
                p.Value = DBNull.Value;
            lp.Add(p);

            p = new Parametro();
            p.ParameterName = "Nome";
            p.Value = logData.Nome;
            lp.Add(p);

            p = new Parametro();
            p.ParameterName = "Cognome";
            p.Value = logData.Cognome;
            lp.Add(p);

            p = new Parametro();
            p.ParameterName = "Rete";
            p.Value = logData.Rete;
            lp.Add(p);

            p = new Parametro();
            p.ParameterName = "PB";
            p.Value = logData.Pb;
            lp.Add(p);

            p = new Parametro();
            p.ParameterName = "cf";
            p.Value = logData.Cf;
            lp.Add(p);

            DataAccess.ExecuteNonQueryStoredProcedure(DBProvider.GenericaC6, "dbo.writeLogPDF", lp);
        }
        
        /// <summary>
        /// Il metodo che permette di leggere il log in funzione dei critieri i ricerca utilizzati
        /// </summary>
        /// <param name="logData">La classe che definisce i campi che caratterizzano
        /// una lettura del log dei pdf</param>
        /// <returns>Ritorna una tabella che contiene le tracce ottenute in
        /// lettura</returns>
        public static DataTable leggi(GestoreLogPDF logData)
        {
            List<Parametro> lp = new List<Parametro>();
            Parametro p = new Parametro();

            p.ParameterName = "Rete";
            p.Value = logData.Rete;
            lp.Add(p);

            p = new Parametro();
            p.ParameterName = "IDImage";
            // Unlike in scrivi, an id of 0 is passed here unchanged rather than as DBNull.
            p.Value = logData.IdentificativoPdf;
            lp.Add(p);

            p = new Parametro();
            p.ParameterName = "cf";
            p.Value = logData.Cf;
            lp.Add(p);

            // Only the setting value "1" reads from the Periodico database. Any other value reads
            // from GenericaC6, and writes always go to GenericaC6.
            if (GardaZa.Utilities.UtilityManager.getAppSetting("Periodico") != "1")
            { 
                return DataAccess.ExecuteDataTableStoredProcedure(DBProvider.GenericaC6, "dbo.readLogPDF", lp); 
            }
            else
            { 
                return DataAccess.ExecuteDataTableStoredProcedure(DBProvider.Periodico, "dbo.readLogPDF", lp);
            }
        }
        #endregion
    }
}
