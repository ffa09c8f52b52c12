using System;
using System.Web;
using System.IO;
using System.Text;


/// <summary>
/// Appends one semicolon-separated line per call when LOG_TIME_DB is 1: start time, codes, file
/// name, operation and elapsed milliseconds. For example, a call started at 10:00:00.000 and ended
/// at 10:00:01.250 logs 1250.
/// </summary>
public class DBTimeManager
{
    /// <summary>
    /// Registra  fine, e scrive su file
    /// </summary>
    /// <param name="fileName">Nome del File eseguito</param>
    /// <param name="tipoOperazione">Operazione ID dell azione sul db: SET, DEL, GET, UPD</param>
    /// <param name="dataInizio">Data di inizio azione</param>
    public static void setTimeEnd(string fileName, string tipoOperazione, DateTime dataInizio, string codiceRete, string codicePB, string codiceFiscale)
    {
        // All errors are swallowed, so logging never fails the caller. A missing or non-numeric
        // LOG_TIME_DB writes nothing.
        try
        {
            //preleva il valore della chiave che attiva la scrittura del log
            int activeLog = int.Parse(WebConfigParameter.getParameter("LOG_TIME_DB"));

            //se la chiave è stata abilitata
            if (activeLog == 1)
            {
                //avvalora l'oggetto StreamWriter (da scrivere il log) in base alla posizione corrente (web o windows)
                StreamWriter sw = null;

                // Inside a web request the configured path is mapped as a virtual path; otherwise
                // it is used as a file system path.
                if (HttpContext.Current != null)
                {
                    sw = new StreamWriter(HttpContext.Current.Server.MapPath(WebConfigParameter.getParameter("PATH_FILE_ORACLE_TIME_LOG")), true, Encoding.Default);
                }
                else
                {
                    sw = new StreamWriter(WebConfigParameter.getParameter("PATH_FILE_ORACLE_TIME_LOG"), true, Encoding.Default);
                }

                //cattura della data di fine operazione
                DateTime date2 = DateTime.Now;
                //calcolo del tempo
                TimeSpan ts = date2.Subtract(dataInizio);

                //scrittura dell'operazione nel file
                sw.WriteLine(dataInizio.ToString() + ";" + codiceRete + ";"
                                                     + codicePB + ";"
                                                     + codiceFiscale + ";"
                                                     + fileName + ";"
                                                     + tipoOperazione + ";"
                                                     + ts.TotalMilliseconds.ToString());

                sw.Close();

            }
        }
        catch (Exception)
        {

        }
    }
}//end class
