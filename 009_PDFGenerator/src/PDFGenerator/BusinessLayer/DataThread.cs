/*
 * Carries the per-report state for one worker: customer, agent and network strings, the list of
 * report types, document and data slots, and a DataAccessDE bound to the provider given at
 * construction. ReportType matches TipoReport against the loaded types. ContractSubscriptionDate
 * and clienteAdeguato ignore the stored DataAccess: each call opens its own Mart access and runs
 * its own query.
 */
using DataAccessLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace PDFGenerator.BusinessLayer
{
    /// <summary>
    /// rappresenta un' unità di lavoro per ogni thread che creerà il report.
    /// </summary>
    public class DataThread: DataThreadModel
    {
        public DataThread(DBProvider dbProvider)
        {
            // Strings start empty, not null, so operations like ToUpper in ReportType don't throw
            // on a fresh instance.
            Agente = "";
            Area = "";
            AreaEstesa = "";
            CapAgente = "";
            CittaAgente = "";
            CodiceFiscale = "";
            CognomeAgente = "";
            CognomeCliente = "";
            IndirizzoAgente = "";
            Intermediario = "";
            NomeAgente = "";
            NomeCliente = "";
            NomeRete = "";
            Rete = "";
            TelefonoAgente = "";
            TipoReport = "";

            ReportsType = new List<ReportType>();
            DocumentPDF = null;
            Data = null;
            SezioneReport = null;
            VaRRisorseNonAssociate = 0;
            CoperturaRisorseNonAssociate = 0;
            PatrimonioTerziContoCorrente = 0;
            DataAccess = new DataAccessDE(dbProvider);
            IsAdequatezza = null;
        }

        public ReportType ReportType()
        {
            // The match on Descrizione ignores case and returns the first hit. It returns null
            // when the list is empty or nothing matches, and an entry with a null Descrizione
            // throws when reached.
            return ReportsType.Find(r => r.Descrizione.ToUpper() == TipoReport.ToUpper());
        }

        public bool IsProffesionalClient
        {
            get
            {
                try
                {
                    // True only for the exact uppercase "S"; "s" or any other value gives false.
                    return this.Flgprof == "S";
                }
                catch
                {
                    return false;
                }
            }
        }

        public DateTime ContractSubscriptionDate
        {
            get
            {
                String anno = "";
                String mese = "";
                String giorno = "";
                // The query runs on every read of this property, on a new Mart access that is
                // disposed at the end of the block.
                using (DataAccessDE db = new DataAccessDE(DBProvider.Mart))
                {
                    DataTable dt = db.ExecuteDataTable(CommandType.Text,
                        "Select year(DATA_PERF) as y, month(DATA_PERF) as m, day(DATA_PERF) as d " +
                        "FROM  [C6MartPeriodico].[RP_vContrattiPerGenerazioneReport] " +
                        "where cod_fiscale = @codiceFiscale and rete = @rete",
                        new DbParameter[]
                        {
                            new SqlParameter("@codiceFiscale", this.CodiceFiscale ?? string.Empty),
                            new SqlParameter("@rete", this.Rete ?? string.Empty)
                        });
                    // Only the first row is used, and an empty result makes Rows[0] throw. A NULL
                    // DATA_PERF yields empty strings here, which int.Parse rejects with a
                    // FormatException.
                    anno = dt.Rows[0][0].ToString();
                    mese = dt.Rows[0][1].ToString();
                    giorno = dt.Rows[0][2].ToString();
                }
                DateTime dataDB = new DateTime(int.Parse(anno), int.Parse(mese), int.Parse(giorno));
                return dataDB;
            }
        }

        public DataTable getDataTable(String tableName)
        {
            return new DataTable();
        }

        #region Methods

        public bool clienteAdeguato(string pRete, string pCodiceFiscale, bool pPeriodico)
        {
            List<Parametro> param = new List<Parametro>()
                        {
                            new Parametro{Direction = ParameterDirection.Input, DbType= DbType.String, ParameterName = "Rete" , Value=pRete},
                            new Parametro{Direction = ParameterDirection.Input, DbType= DbType.String, ParameterName = "CodiceFiscale" , Value=pCodiceFiscale}
                        };
            String storedName = "";
            // The flag only picks which schema's procedure runs; both receive the same Rete and
            // CodiceFiscale parameters.
            if (pPeriodico)
                storedName = "[C6MartPeriodico].[PL_D_S178IndicatoriEsitoAdeguatezza]";
            else
                storedName = "[C6Mart].[PL_D_S178IndicatoriEsitoAdeguatezza]";
            var dba = new DataAccessDE(DBProvider.Mart);
            DataTable indicatori = dba.ExecuteDataTableStoredProcedure(DBProvider.Mart, storedName, param);
            
            // The result is true only when at least one row exists and no row has "0" in its third
            // column. For example, values "1","1" give true; "1","0" give false on reaching the
            // second row; and no rows give false.
            if (indicatori.Rows.Count > 0)
            {
                bool ade = true;
                for (int i = 0; i < indicatori.Rows.Count; i++)
                {
                    if (indicatori.Rows[i][2].ToString() == "0")
                    {
                        ade = false;
                        break;
                    }
                }
                return ade;
            }
            return false;
        }

        #endregion
    }
}
