/*
 * Records the outcome of PDF generation for one client by running a single stored procedure with
 * four named parameters: codicefiscale, rete, stato and errormessage. ScriviScartiNelDB records a
 * rejection with a status and message chosen by the caller, and it swallows every failure.
 * ScriviElaboratiNelDB marks the client as processed and lets exceptions reach the caller. The
 * caller can then fall back to the rejection path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataAccessLayer;
using System.Data.Common;

namespace PDFGenerator
{
    public class GstSrtPDFGnr
    {
        /// <summary>
        /// The parameters are built in the same order, with the same names and DbTypes, as in
        /// ScriviElaboratiNelDB, so the procedure always receives the same four inputs. Only the
        /// stato and errormessage values differ between the two methods.
        /// </summary>
        public static void ScriviScartiNelDB(string codiceFiscale, string rete, int stato, string errorMessage)
        {
            // Building the list and the procedure call both sit inside this try. Any exception
            // from either is discarded, and the caller carries on exactly as if the row had been
            // written.
            try
            {
                List<Parametro> listaParam = new List<Parametro>();
                Parametro param = new Parametro();
                param.DbType = DbType.String;
                param.ParameterName = "codicefiscale";
                param.Value = codiceFiscale;
                listaParam.Add(param);
                param = new Parametro();
                param.DbType = DbType.String;
                param.ParameterName = "rete";
                param.Value = rete;
                listaParam.Add(param);
                param = new Parametro();
                param.DbType = DbType.Int32;
                param.ParameterName = "stato";
                param.Value = stato;
                listaParam.Add(param);
                param = new Parametro();
                param.DbType = DbType.String;
                param.ParameterName = "errormessage";
                param.Value = errorMessage;
                listaParam.Add(param);
                //executenonquery
                DataAccess.ExecuteNonQueryStoredProcedure(DBProvider.ConnectionString_C6MartPeriodico_NewSqlClient, "[C6MartPeriodico].[GESTIONE_SCARTI_CRUSCOTTO]", listaParam);
            }
            catch
            {
            }
        }
    
        /// <summary>
        /// Calls the same procedure as ScriviScartiNelDB with a fixed status and an empty message
        /// to mark the client as processed. Errors reach the caller, which then records the client
        /// as rejected.
        /// </summary>
        public static void ScriviElaboratiNelDB(string codiceFiscale, string rete)
        {
            List<Parametro> listaParam = new List<Parametro>();
            Parametro param = new Parametro();
            param.DbType = DbType.String;
            param.ParameterName = "codicefiscale";
            param.Value = codiceFiscale;
            listaParam.Add(param);
            param = new Parametro();
            param.DbType = DbType.String;
            param.ParameterName = "rete";
            param.Value = rete;
            listaParam.Add(param);
            param = new Parametro();
            param.DbType = DbType.Int32;
            param.ParameterName = "stato";
            param.Value = 10;
            listaParam.Add(param);
            param = new Parametro();
            param.DbType = DbType.String;
            param.ParameterName = "errormessage";
            param.Value = "";
            listaParam.Add(param);
            //executenonquery
            DataAccess.ExecuteNonQueryStoredProcedure(DBProvider.ConnectionString_C6MartPeriodico_NewSqlClient, "[C6MartPeriodico].[GESTIONE_SCARTI_CRUSCOTTO]", listaParam);
        }
    }
}
