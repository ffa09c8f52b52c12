using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    /// <summary>
    /// Builds the summary rows for one area or project into a new DataSetS134. Unlike the BIS
    /// section, it produces no chart series.
    /// </summary>
    class DSS134MonitoraggioLiquidita : IDataSection
    {

        private int? _ordinamentoProgettoPerAreeMonitorate = null;

        /// <summary>
        /// Ricerca all'interno della tabella della sezione (riga presente SOLO in caso Area) i dati relativi al Prospetto Area Valutazione (Performance)
        /// </summary>
        /// <param name="dt">Tabella in cui ricercare</param>
        /// <param name="area">Valore di area in cui ricercare</param>
        /// <param name="nomeprogetto">Nome del progetto al quale fa riferimento nella tabella</param>
        /// <returns>Riga della tabella con tutte le informazioni relative a Patrimonio Risorse apportate</returns>
        private DataRow getRowPerformanceArea(DataTable dt, string area, string nomeprogetto, int? ordinamento)
        {
            // Returns the first row matching the filter, or null when dt is null or nothing
            // matches. For INV the filter is project name plus area, with ordinamento_progetto
            // added when set. Any other area filters on NEED_AREA only. A null area throws at
            // ToUpper.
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
                    if(!ordinamento.HasValue)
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
        /// Value indica l'ordinamento (all'interno delle tabelle da sessione) del Progetto Area Monitorate. Essendo questa sezione riferita al controvalore viene studiato il tipo di elaborazione ed in relazione a questa stabilisce se deve prendere il controvalore VIP del Progetto
        /// settando l'ordinamento del valore progettoPerAreeMonitorate. Stessa logica applicata anche all'interno delle PKG che valorizzano User Temp Report Finale e Controvalore CER per quanto riguarda il calcolo del progetto.
        /// </summary>
        public int? OrdinamentoProgettoPerAreeMonitorate
        {
            set { _ordinamentoProgettoPerAreeMonitorate = value; }
        }

        private bool _hasselectedpatrimnonrap = true;   //Contiene il bool per sapere se l'utente ha selezionato come opzione di elaborazione PatrimonioNonRappresentativo. Default= true visto che le SP eelaborava il progetto selezionato non includendo PatrimonioNonRappresentativo, e per mantenere logica di * nel report a livello Area/Progetto

        /// <summary>
        /// Acquisisice il bool per sapere se l'utente ha selezionato come opzione di elaborazione PatrimonioNonRappresentativo. Default= true visto che le SP eelaborava il progetto selezionato non includendo PatrimonioNonRappresentativo, e per mantenere logica di * nel report a livello Area/Progetto
        /// </summary>
        public bool HasSelectedPatrimNonRap { get { return _hasselectedpatrimnonrap; } set { _hasselectedpatrimnonrap = value; } }

        /// <summary>
        /// Popola un dataset utilizzato dalla sezione grafica del report
        /// </summary>
        /// <param name="tabelleSessione">Collezione di tabelle utilizzate nel report</param>
        /// <param name="querySql">Query di estrazione dei dati</param>
        /// <param name="dataThread">Struttura presente per riconoscere i thread e gestire le sincronizzazioni</param>
        /// <returns></returns>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            // DatiSezione and Esito are set only when a matching row exists. Esito is then the row
            // count of the whole query result.
            DataSectionResult sectionResult = new DataSectionResult();
            FormatNum formatnum = new FormatNum();

            DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread); //Acquisisco la tabella contenente i dati nel caso di progetto e per sapere i sottoperimetri 

            DataSetS134 ds134 = new DataSetS134();

            DataSetS134.AttivazioneMonitoraggioRow AttivazioneMonitoraggio;
            DataSetS134.AggiornamentoMonitoraggioRow AggiornamentoMonitoraggio;
            DataSetS134.MonitoraggioRow Monitoraggio;
            DataSetS134.RisorseApportateRow RisorseApportate;
            DataSetS134.TotaliRow Totali;


            // These fixed rows are added before the lookup but reach the caller only when a row is
            // found.
            DataSetS134.DettaglioRisorseApportateRow DettaglioRisorseApportate = ds134.DettaglioRisorseApportate.NewDettaglioRisorseApportateRow();
            DettaglioRisorseApportate.Descrizione = "Dettaglio risorse apportate";
            ds134.DettaglioRisorseApportate.Rows.Add(DettaglioRisorseApportate);

            DataSetS134.RigaFittiziaRow RigaFittizia = ds134.RigaFittizia.NewRigaFittiziaRow();
            RigaFittizia.Descrizione = "";
            ds134.RigaFittizia.Rows.Add(RigaFittizia);

            DataRow row = getRowPerformanceArea(dt, dataThread.Area, dataThread.Progetto, _ordinamentoProgettoPerAreeMonitorate); //Acquisico la riga relativa ai dati delal sezione Performance 

            if (row != null)
            {
                decimal ApportoSucc = 0, LiqSucc = 0;

                #region "Trasferosico gli attributi del dataset tabellare al dataset del grafico"
                // Report rows follow the order of dt's columns, and each case overwrites the
                // source column's Caption.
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
                            // datacontrovalore is read directly, whatever the loop position, so
                            // that column must exist.
                            AggiornamentoMonitoraggio.Descrizione = " " + Convert.ToString(row["datacontrovalore"]);
                            
                            // The asterisk needs the flag true and HasSelectedPatrimNonRap true. A
                            // DBNull flag leaves Nota unset.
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
                            // The value is held for liquidazioni, so apportosuccessivo must come
                            // earlier in the column order or 0 is used. The cast throws on DBNull.
                            ApportoSucc = (decimal)row[column.ColumnName];
                            break;
                        case "liquidazioni":
                            LiqSucc = (decimal)row[column.ColumnName];
                            RisorseApportate = ds134.RisorseApportate.NewRisorseApportateRow();
                            column.Caption = "Movimenti successivi";
                            RisorseApportate.Descrizione = "   " + column.Caption;
                            // For example, contributions 5,000 minus liquidations 1,200 shows
                            // 3,800.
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
                            // Only strictly positive values get a leading '+'.
                            if (d > 0)
                                Totali.Valore = "+"+ formatnum.ConvertNum(row[column.ColumnName]) + " €";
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
                                // The threshold evaluates to -998.01, and values at or below it
                                // show n.c.
                                if (Convert.ToDouble(row[column.ColumnName]) <= Convert.ToDouble("-999") + Convert.ToDouble(99) / 100) Totali.Valore = "n.c.";
                                else Totali.Valore = formatnum.ConvertPerformance(row[column.ColumnName]);
                            }

                            decimal outValDouble;
                            // The parse uses the current culture with NumberStyles.Number, which
                            // accepts the leading '+'.
                            if (decimal.TryParse(Totali.Valore.ToString(), System.Globalization.NumberStyles.Number, null, out outValDouble))
                                Totali.Valore += " %";//devo mettere percento solo se hp numero altrimenti c.ce la mette pure se c'e' scritto 'n.c.'
                            ds134.Totali.Rows.Add(Totali);
                            break;
                        case "rendimento_annualizzato":
                            //visualizza il rend annualizzato solo se è passato più di 1 anno

                            DateTime dataVerifica;
                            // On a failed parse dataVerifica is DateTime.MinValue, which makes
                            // interval very large.
                            DateTime.TryParse(row["DataAttivazioneMonitoraggio"].ToString(), out dataVerifica);

                            // Counts calendar months and ignores days. Month 3 of one year to
                            // month 5 of the next gives 14.
                            Int32 interval = 12 * (DateTime.Now.Year - dataVerifica.Year) + DateTime.Now.Month - dataVerifica.Month; //prende il numero di mesi tra le due date

                            // && binds before ||. The row is added for interval 12 with a later
                            // day, or for interval above 12.
                            if ( interval == 12 && (DateTime.Now.Day > dataVerifica.Day) || interval > 12)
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
                sectionResult.Esito = dt.Rows.Count;
            }          

            return sectionResult;
        }
    }
}
