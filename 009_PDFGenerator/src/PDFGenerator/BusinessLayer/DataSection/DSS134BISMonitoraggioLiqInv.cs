using System;
using System.Data;
using System.Linq;

namespace PDFGenerator.BusinessLayer.DataSection
{
    /// <summary>
    /// Builds the data for one area or project into a single DataSetS134BIS: the summary rows
    /// (values, resources and totals) and the dated chart series. The summary part follows the same
    /// rules as DSS134MonitoraggioLiquidita.
    /// </summary>
    class DSS134BISMonitoraggioLiqInv : IDataSection
    {
        public StructColor toBeFound = new StructColor();

        /// <summary>
        /// When null, INV lookups filter only by project name and area. When set, they also require
        /// ordinamento_progetto to equal this value.
        /// </summary>
        private int? _ordinamentoProgettoPerAreeMonitorate = null;

        /// <summary>
        /// The asterisk on the Controvalore header needs this flag and the row's
        /// cf_rendim_non_rappr to both be true.
        /// </summary>
        private bool _hasselectedpatrimnonrap = true;   //Contiene il bool per sapere se l'utente ha selezionato come opzione di elaborazione PatrimonioNonRappresentativo. Default= true visto che le SP eelaborava il progetto selezionato non includendo PatrimonioNonRappresentativo, e per mantenere logica di * nel report a livello Area/Progetto


        /// <summary>
        /// Value indica l'ordinamento (all'interno delle tabelle da sessione) del Progetto Area Monitorate. Essendo questa sezione riferita al controvalore viene studiato il tipo di elaborazione ed in relazione a questa stabilisce se deve prendere il controvalore VIP del Progetto
        /// settando l'ordinamento del valore progettoPerAreeMonitorate. Stessa logica applicata anche all'interno delle PKG che valorizzano User Temp Report Finale e Controvalore CER per quanto riguarda il calcolo del progetto.
        /// </summary>
        public int? OrdinamentoProgettoPerAreeMonitorate
        {
            set { _ordinamentoProgettoPerAreeMonitorate = value; }
        }

        /// <summary>
        /// Ricerca all'interno della tabella della riga (di solito ne dovrebbe essere solo 1) che rappresenta i dati relativi all'area da elaborare
        /// </summary>
        /// <param name="dt">Tabella in cui ricercare</param>
        /// <param name="area">Valore di area in cui ricercare</param>
        /// <returns>Riga della tabella contenente dati area/progetto da elaborare</returns>
        private DataRow[] getRowControvaloreRisorseApportate(DataTable dt, string area, string nomeprogetto, int? ordinamento)
        {
            // Returns null when dt is null or has no rows. Otherwise it returns every matching
            // row, which may be none. For INV the filter is project name plus area, with
            // ordinamento_progetto added when given. Any other area filters on NEED_AREA only. A
            // null area throws at ToUpper.
            try
            {
                DataRow[] rows = null;
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        if (area.ToUpper() == "INV")
                        {
                            if (!ordinamento.HasValue)
                                rows = dt.Select(" nome_progetto  = '" + nomeprogetto.Replace("'", "''") + "' and NEED_AREA  = '" + area.Replace("'", "''") + "'");
                            else
                                rows = dt.Select(" ordinamento_progetto = " + ordinamento.ToString() + " and nome_progetto  = '" + nomeprogetto.Replace("'", "''") + "' and NEED_AREA  = '" + area.Replace("'", "''") + "'");
                        }
                        else
                        {
                            rows = dt.Select(" NEED_AREA  = '" + area.Replace("'", "''") + "'");
                        }
                    }
                }

                return rows;
            }

            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Ricerca all'interno della tabella della sezione (riga presente SOLO in caso Area) i dati relativi al Prospetto Area Valutazione (Performance)
        /// </summary>
        /// <param name="dt">Tabella in cui ricercare</param>
        /// <param name="area">Valore di area in cui ricercare</param>
        /// <param name="nomeprogetto">Nome del progetto al quale fa riferimento nella tabella</param>
        /// <returns>Riga della tabella con tutte le informazioni relative a Patrimonio Risorse apportate</returns>
        private DataRow getRowPerformanceArea(DataTable dt, string area, string nomeprogetto, int? ordinamento)
        {
            // Returns the first row matching the same filter as the chart lookup, or null when dt
            // is null or nothing matches. Any further matches are ignored.
            DataRow[] rows = null;

            //aggiungo la colonna come nella sp di origine perchè poi 
            //il nome della colonna in quanto alias all'interno dell inline dell'sp non è passato erroneamente al dataset, 
            //ma essendo la select * dalla tabella temporanea che già esiste, viene replicato lo schema
            if (dt != null && !dt.Columns.Contains("cf_rendim_non_rappr"))
                dt.Columns.Add("cf_rendim_non_rappr", typeof(bool));

            if (dt == null) return null;
            else
            {
                if (area.ToUpper() == "INV")
                {
                    if (!ordinamento.HasValue)
                        rows = dt.Select(" nome_progetto  = '" + nomeprogetto.Replace("'", "''") + "' and NEED_AREA  = '" + area.Replace("'", "''") + "'");
                    else
                        rows = dt.Select(" ordinamento_progetto = " + ordinamento.ToString() + " and nome_progetto  = '" + nomeprogetto.Replace("'", "''") + "' and NEED_AREA  = '" + area.Replace("'", "''") + "'");
                }
                else
                {
                    rows = dt.Select(" NEED_AREA  = '" + area.Replace("'", "''") + "'");
                }

                if (rows.Length != 0)
                {
                    return rows[0];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Acquisisice il bool per sapere se l'utente ha selezionato come opzione di elaborazione PatrimonioNonRappresentativo. Default= true visto che le SP eelaborava il progetto selezionato non includendo PatrimonioNonRappresentativo, e per mantenere logica di * nel report a livello Area/Progetto
        /// </summary>
        public bool HasSelectedPatrimNonRap { get { return _hasselectedpatrimnonrap; } set { _hasselectedpatrimnonrap = value; } }

        /// <summary>
        /// Popola un dataset utilizzato dalla sezione grafica del report (parte sinistra)
        /// </summary>
        /// <param name="tabelleSessione">Collezione di tabelle utilizzate nel report</param>
        /// <param name="querySql">Query di estrazione dei dati</param>
        /// <param name="dataThread">Struttura presente per riconoscere i thread e gestire le sincronizzazioni</param>
        /// <returns></returns>
        public DataSectionResult getDataSectionGraficLeft(System.Collections.Generic.List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread, DataSetS134BIS ds134)
        {
            // Fills the summary rows of ds134 from the first matching row of querySql's result.
            // DatiSezione and Esito are set only when that row exists; otherwise the result is
            // returned as constructed.
            DataSectionResult sectionResult = new DataSectionResult();
            FormatNum formatnum = new FormatNum();

            DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread); //Acquisisco la tabella contenente i dati nel caso di progetto e per sapere i sottoperimetri 

            DataSetS134BIS.AttivazioneMonitoraggioRow AttivazioneMonitoraggio;
            DataSetS134BIS.AggiornamentoMonitoraggioRow AggiornamentoMonitoraggio;
            DataSetS134BIS.MonitoraggioRow Monitoraggio;
            DataSetS134BIS.RisorseApportateRow RisorseApportate;
            DataSetS134BIS.TotaliRow Totali;


            // These two fixed rows are added before the lookup, so ds134 holds them even when no
            // matching row is found.
            DataSetS134BIS.DettaglioRisorseApportateRow DettaglioRisorseApportate = ds134.DettaglioRisorseApportate.NewDettaglioRisorseApportateRow();
            DettaglioRisorseApportate.Descrizione = "Dettaglio risorse apportate";
            ds134.DettaglioRisorseApportate.Rows.Add(DettaglioRisorseApportate);

            DataSetS134BIS.RigaFittiziaRow RigaFittizia = ds134.RigaFittizia.NewRigaFittiziaRow();
            RigaFittizia.Descrizione = "";
            ds134.RigaFittizia.Rows.Add(RigaFittizia);


            DataRow row = getRowPerformanceArea(dt, dataThread.Area, dataThread.Progetto, _ordinamentoProgettoPerAreeMonitorate); //Acquisico la riga relativa ai dati delal sezione Performance

            if (row != null)
            {
                decimal ApportoSucc = 0, LiqSucc = 0;

                #region "Trasferosico gli attributi del dataset tabellare al dataset del grafico"
                // Report rows are appended in the order of dt's columns, so reordering the query's
                // columns reorders the report lines. Each case also overwrites the Caption of the
                // source column.
                foreach (DataColumn column in dt.Columns)
                {
                    string sDataAggiornamento = "";
                    //Dalla tabella di origine prendo le colonne e le metto un record alla volta nelle tabelle dei report. Questa op.ne mi serve per overridare i nomi delle colonne
                    // con la propirtà Caption dato che in SDD il "|" qui nn può essere inserito, senza generare errore. 
                    switch (column.ColumnName.ToLower())
                    {
                        case "dataattivazionemonitoraggio":
                            AttivazioneMonitoraggio = ds134.AttivazioneMonitoraggio.NewAttivazioneMonitoraggioRow();
                            column.Caption = "MONITORAGGIO ATTIVATO IL ";
                            AttivazioneMonitoraggio.Descrizione = "<b>" + column.Caption + Convert.ToString(row[column]) + "</b> ";
                            ds134.AttivazioneMonitoraggio.Rows.Add(AttivazioneMonitoraggio);
                            break;
                        case "datacontrovalore":
                            AggiornamentoMonitoraggio = ds134.AggiornamentoMonitoraggio.NewAggiornamentoMonitoraggioRow();
                            column.Caption = "Aggiornato il ";
                            AggiornamentoMonitoraggio.Descrizione = "<b>" + column.Caption + " " + Convert.ToString(row[column] + "</b> ");
                            sDataAggiornamento = AggiornamentoMonitoraggio.Descrizione;
                            ds134.AggiornamentoMonitoraggio.Rows.Add(AggiornamentoMonitoraggio);
                            break;
                        case "controvaloremonitorato":
                            //se l'elaborazione è dell'area, bisogna verificare se è presente Patrimonio non rappresentativo e aggiungere l'asterisco nell'header del campo controvalore monitorato
                            string strHeder = "Controvalore";

                            Monitoraggio = ds134.Monitoraggio.NewMonitoraggioRow();
                            AggiornamentoMonitoraggio = ds134.AggiornamentoMonitoraggio.NewAggiornamentoMonitoraggioRow();
                            // Reads datacontrovalore directly, whatever the loop position, so that
                            // column must exist in the result.
                            AggiornamentoMonitoraggio.Descrizione = " " + Convert.ToString(row["datacontrovalore"]);

                            // A DBNull flag leaves Nota unset and adds no asterisk.
                            if (row["cf_rendim_non_rappr"] != DBNull.Value)
                            {
                                Monitoraggio.Nota = Convert.ToBoolean(row["cf_rendim_non_rappr"]);
                                if (Convert.ToBoolean(row["cf_rendim_non_rappr"]))
                                    if (_hasselectedpatrimnonrap)
                                        strHeder += " *";
                            }

                            column.Caption = strHeder;
                            Monitoraggio.Descrizione = column.Caption + "</b><BR> (aggiornato il " + AggiornamentoMonitoraggio.Descrizione + ")";

                            Monitoraggio.Valore = formatnum.ConvertNum(row[column.ColumnName]) + " €";
                            ds134.Monitoraggio.Rows.Add(Monitoraggio);
                            break;
                        case "risorseapportate":
                            Monitoraggio = ds134.Monitoraggio.NewMonitoraggioRow();
                            Monitoraggio.Descrizione = "Risorse apportate";
                            Monitoraggio.Valore = formatnum.ConvertNum(row[column.ColumnName]) + " €";
                            ds134.Monitoraggio.Rows.Add(Monitoraggio);
                            break;
                        case "apportoiniziale":
                            RisorseApportate = ds134.RisorseApportate.NewRisorseApportateRow();
                            column.Caption = "Apporti iniziali";
                            RisorseApportate.Descrizione = "   " + column.Caption;
                            RisorseApportate.Valore = formatnum.ConvertNum(row[column.ColumnName]) + " €";
                            ds134.RisorseApportate.Rows.Add(RisorseApportate);
                            break;
                        case "apportosuccessivo":
                            // The cast needs a non-null decimal, and DBNull throws. The value is
                            // only held here and is shown at liquidazioni. So apportosuccessivo
                            // must come before liquidazioni in the column order, or the net figure
                            // is computed with 0.
                            ApportoSucc = (decimal)row[column.ColumnName];
                            break;
                        case "liquidazioni":
                            LiqSucc = (decimal)row[column.ColumnName];
                            RisorseApportate = ds134.RisorseApportate.NewRisorseApportateRow();
                            column.Caption = "Movimenti successivi";
                            RisorseApportate.Descrizione = "   " + column.Caption;
                            // Shows the net of later movements. For example, contributions 5,000
                            // minus liquidations 1,200 gives 3,800.
                            RisorseApportate.Valore = formatnum.ConvertNum(ApportoSucc - LiqSucc) + " €";
                            ds134.RisorseApportate.Rows.Add(RisorseApportate);
                            break;
                        case "cedoleedividendi":
                            RisorseApportate = ds134.RisorseApportate.NewRisorseApportateRow();
                            column.Caption = "Cedole e dividendi";
                            RisorseApportate.Descrizione = "   " + column.Caption;
                            RisorseApportate.Valore = formatnum.ConvertNum(row[column.ColumnName]) + " €";
                            ds134.RisorseApportate.Rows.Add(RisorseApportate);
                            break;
                        case "minusplusareaprogetto":
                            Totali = ds134.Totali.NewTotaliRow();
                            column.Caption = "Minus/plus valenza";
                            Totali.Descrizione = column.Caption;
                            decimal d = (decimal)row[column.ColumnName];
                            // Only strictly positive values get a leading '+'. Zero and negatives
                            // keep ConvertNum's own formatting.
                            if (d > 0)
                                Totali.Valore = "+" + formatnum.ConvertNum(row[column.ColumnName]) + " €";
                            else
                                Totali.Valore = formatnum.ConvertNum(row[column.ColumnName]) + " €";
                            ds134.Totali.Rows.Add(Totali);
                            break;
                        case "rendimento_attuale":
                            Totali = ds134.Totali.NewTotaliRow();
                            column.Caption = "Rendimento cumulato";
                            Totali.Descrizione = column.Caption;
                            decimal perf = (decimal)row[column.ColumnName];
                            if (perf > 0)
                                Totali.Valore = "+" + formatnum.ConvertPerformance(row[column.ColumnName]);
                            else
                            {
                                // The threshold evaluates to -999 + 0.99 = -998.01, and any value
                                // at or below it shows n.c. This check is reached only for values
                                // that are not positive.
                                if (Convert.ToDouble(row[column.ColumnName]) <= Convert.ToDouble("-999") + Convert.ToDouble(99) / 100) Totali.Valore = "n.c.";
                                else Totali.Valore = formatnum.ConvertPerformance(row[column.ColumnName]);
                            }

                            decimal outValDouble;
                            // The parse uses the current culture with NumberStyles.Number, which
                            // accepts a leading '+'.
                            if (decimal.TryParse(Totali.Valore.ToString(), System.Globalization.NumberStyles.Number, null, out outValDouble))
                                Totali.Valore += " %";//devo mettere percento solo se hp numero altrimenti c.ce la mette pure se c'e' scritto 'n.c.'
                            ds134.Totali.Rows.Add(Totali);
                            break;
                        case "rendimento_annualizzato":
                            //visualizza il rend annualizzato solo se è passato più di 1 anno

                            DateTime dataVerifica;
                            // If the activation date is missing or unparsable, dataVerifica stays
                            // DateTime.MinValue. The month count then becomes very large and the
                            // annualised row is shown.
                            DateTime.TryParse(row["DataAttivazioneMonitoraggio"].ToString(), out dataVerifica);

                            // Counts calendar months and ignores days. Activation in month 3 and
                            // today in month 5 of the following year give 12*1 + 5 - 3 = 14.
                            Int32 interval = 12 * (DateTime.Now.Year - dataVerifica.Year) + DateTime.Now.Month - dataVerifica.Month; //prende il numero di mesi tra le due date

                            // && binds before ||. The row is added when interval is 12 and today's
                            // day is later than the activation day, or when interval is above 12.
                            // An interval below 12 adds nothing.
                            if (interval == 12 && (DateTime.Now.Day > dataVerifica.Day) || interval > 12)
                            {
                                Totali = ds134.Totali.NewTotaliRow();
                                column.Caption = "Rendimento annualizzato";
                                Totali.Descrizione = column.Caption;
                                decimal perfAnnu = (decimal)row[column.ColumnName];
                                if (perfAnnu > 0)
                                    Totali.Valore = "+" + formatnum.ConvertPerformance(row[column.ColumnName]);
                                else
                                    Totali.Valore = formatnum.ConvertPerformance(row[column.ColumnName]);

                                decimal outValDoubleAnnu;
                                if (decimal.TryParse(Totali.Valore.ToString(), System.Globalization.NumberStyles.Number, null, out outValDoubleAnnu))
                                    Totali.Valore += " %";
                                ds134.Totali.Rows.Add(Totali);
                            }

                            break;
                    }
                }
                #endregion

                sectionResult.DatiSezione = ds134;
                // Esito counts all rows of the query result, not only the matched one.
                sectionResult.Esito = dt.Rows.Count;
            }

            return sectionResult;
        }

        /// <summary>
        /// Popola un dataset utilizzato dalla sezione grafica del report
        /// </summary>
        /// <param name="tabelleSessione">Collezione di tabelle utilizzate nel report</param>
        /// <param name="querySql">Query di estrazione dei dati</param>
        /// <param name="dataThread">Struttura presente per riconoscere i thread e gestire le sincronizzazioni</param>
        /// <returns></returns>
        public DataSectionResult getDataSection(System.Collections.Generic.List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            // Combines the summary rows and the chart series in one dataset. Returns an empty
            // result when the summary step reports Esito 0. Otherwise Esito is the number of
            // distinct chart dates.
            DataSectionResult sectionResult = new DataSectionResult();
            DataSectionResult dsLeft = new DataSectionResult();

            DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread); //Acquisisco la tabella contenente i dati nel caso di progetto e per sapere i sottoperimetri 

            DataSetS134BIS ds134 = new DataSetS134BIS();


            // The summary step runs its own fixed query on the same session tables, independent of
            // querySql, and writes into ds134.
            dsLeft = getDataSectionGraficLeft(tabelleSessione, "[C6MartPeriodico].PL_MP_S134MonitoraggioLiquidita", dataThread, ds134);

            // Returns the fresh result, not dsLeft, so the summary rows already built are not
            // passed on.
            if (dsLeft.Esito == 0)
                return sectionResult;

            #region Dati Per Grafico parte di sx
            DataRow rowGrafico;
            DateTime date;
            DataRow[] rowFind = getRowControvaloreRisorseApportate(dt, dataThread.Area, dataThread.Progetto, _ordinamentoProgettoPerAreeMonitorate);  //Acquisico le righe relative ai dati del grafico

            // rowFind is null when dt is null or empty. The dataset is then still returned, with
            // no chart rows and Esito 0.
            if (rowFind != null)
            {
                foreach (DataRow r in rowFind)
                {
                    rowGrafico = ds134.DatiGrafico.NewRow();
                    rowGrafico["need_area"] = r["need_area"];
                    rowGrafico["nomeprogetto"] = r["nome_progetto"];
                    rowGrafico["controvalore"] = r["controvalore"];
                    rowGrafico["risorseassociate"] = r["risorseassociate"];

                    // Convert.ToDateTime throws on DBNull, so every chart row needs a
                    // datavalorizzazione.
                    date = Convert.ToDateTime(r["datavalorizzazione"]);
                    // The short date drops the time and follows the current culture. Valuations on
                    // the same day therefore share one label and count once below.
                    rowGrafico["Data"] = date.ToShortDateString();

                    ds134.DatiGrafico.Rows.Add(rowGrafico);
                }
            }
            sectionResult.DatiSezione = ds134;

            #region Conteggio delle date distinte del controvalore
            DataView dv = new DataView(ds134.DatiGrafico);
            DataTable dtDateDistinct = dv.ToTable(true, new string[] { "Data" });
            sectionResult.Esito = dtDateDistinct.Rows.Count;
            #endregion

            return sectionResult;
            #endregion
        }
    }
}
