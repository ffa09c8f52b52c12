/*
 * Renders one client's credit-risk section into the shared PDF. It first chooses a header, an
 * introductory text and, for other institutions, an optional rotated disclaimer, based on the
 * intermediary. It then draws the credit-risk table, the pie chart, the optional covered and
 * non-covered subtotal tables and the bold total table. Last comes a footnote listing the amounts
 * left out of the total. Every element goes onto the DocumentPDF carried by the DataThread. Each
 * element's position comes from doc.getLastPos plus heights taken from earlier tables, so the
 * order of the InsertTable and setLastPos calls decides the layout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Cells;
using ceTe.DynamicPDF.PageElements.Charting;
using ceTe.DynamicPDF.PageElements;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;

namespace PDFGenerator.Presentation.Section
{
    public class S167 : STorta
    {
        private string _titolo = string.Empty;
        public string Titolo
        {
            set { _titolo = value; }
            get { return _titolo; }
        }

        private string _testointroduttivo = string.Empty;
        public string TestoIntroduttivo
        {
            set { _testointroduttivo = value; }
            get { return _testointroduttivo; }
        }

        public S167()
        {}

        /// <summary>
        /// Needs dataThread.Data.DatiSezione to be a DataSetS167 with the tables RischioCredito,
        /// ChartData, PatrimonioCoperto, PatrimonioNonCoperto and RischioCreditoTotal. Otherwise
        /// the cast or a table lookup fails.
        /// </summary>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;
            DatiTabella dati = new DatiTabella();

            DataSetS167 DS = (DataSetS167)dataThread.Data.DatiSezione;

            // This is the pie chart height, and also the least vertical space reserved at the end,
            // so a short stack of tables still clears the chart.
            int chartheight = 156;

            // If checkMargin(500) returns true, a new page is added before anything is drawn, so
            // the header, the tables and the chart start on the same page.
            if (doc.checkMargin(500))
                doc.addPage();

            string sHeader = "";
            string sSubHeader = "";
            string sNote = "";
            TextArea nota = null;
            // The comparison is case-insensitive. "COMPLESSIVO" means the whole portfolio and "BF"
            // means the client's own network. Any other value, including an empty string, takes
            // the other-institutions branch.
            switch (dataThread.Intermediario.ToUpper().ToString())
            {
                case "COMPLESSIVO":
                    sHeader = "Patrimonio Complessivo";
                    sSubHeader = @"Nella parte alta della scheda è riportata la classificazione per rischio credito del suo patrimonio finanziario complessivo. La classe di rischio credito è attribuita soltanto ad alcune tipologie di strumenti finanziari. Nella parte bassa della scheda sono riportati, se presenti, i primi tre emittenti dei titoli che lei detiene presso /$BANCA$/ e presso altri Istituti, in ordine di concentrazione, con evidenza del rischio credito relativo alle obbligazioni.";
                    sNote = "";
                    break;
                case "BF":
                    sHeader = "Patrimonio /$BANCA$/";
                    sSubHeader = @"Nella parte alta della scheda è riportata la classificazione per rischio credito del suo patrimonio finanziario presso /$BANCA$/. La classe di rischio credito è attribuita soltanto ad alcune tipologie di strumenti finanziari. Nella parte bassa della scheda sono riportati, se presenti, i primi tre emittenti dei titoli che lei detiene presso /$BANCA$/, in ordine di concentrazione, con evidenza del rischio credito relativo alle obbligazioni.";
                    sNote = "";
                    break;
                default:
                    sHeader = "Patrimonio altri Istituti";
                    sSubHeader = @"Nella parte alta della scheda è riportata la classificazione per rischio credito del suo patrimonio finanziario presso altri Istituti. La classe di rischio credito è attribuita soltanto ad alcune tipologie di strumenti finanziari. Nella parte bassa della scheda sono riportati, se presenti, i primi tre emittenti dei titoli che lei detiene presso altri Istituti, in ordine di concentrazione, con evidenza del rischio credito relativo alle obbligazioni.";                    
                    // The disclaimer is built only when the database query in isPatrimonioTerzi
                    // finds rows for this client, so this branch costs one stored-procedure call.
                    if (isPatrimonioTerzi(dataThread.Rete, dataThread.CodiceFiscale, dataThread.Periodico))
                    {
                        sNote = @"Le eventuali informazioni riguardanti investimenti da lei detenuti presso altri intermediari vengono elaborate secondo le indicazioni da lei ";
                        // Rete "F" picks one of two fixed wordings. Every other value gets the
                        // second one.
                        if (dataThread.Rete.Equals("F"))
                        {
                            sNote += @"fornite e/ o disponibili sul mercato, per le quali Eltara non garantisce la completezza e la veridicità. ";
                            sNote += @"La preghiamo di comunicare a Eltara ogni successiva variazione a tali informazioni, al fine di consentire a Eltara la correzione e l’aggiornamento dei dati contenuti ";
                            sNote += @"nel presente report.Gli investimenti detenuti presso altri intermediari vengono utilizzati da Eltara con finalità meramente informative e secondo le indicazioni da lei fornite, ";
                            sNote += @"in modo da offrire una rappresentazione unitaria degli investimenti, senza con ciò formare oggetto di raccomandazioni personalizzate o di rendicontazione ufficiale.";
                        }
                        else
                        {
                            sNote += @"fornite e/ o disponibili sul mercato, per le quali Galvonex Invest SIM non garantisce la completezza e la veridicità. ";
                            sNote += @"La preghiamo di comunicare a Galvonex Invest SIM ogni successiva variazione a tali informazioni, al fine di consentire a Galvonex Invest SIM la correzione e l’aggiornamento dei dati contenuti ";
                            sNote += @"nel presente report.Gli investimenti detenuti presso altri intermediari vengono utilizzati da Galvonex Invest SIM con finalità meramente informative e secondo le indicazioni da lei fornite, ";
                            sNote += @"in modo da offrire una rappresentazione unitaria degli investimenti, senza con ciò formare oggetto di raccomandazioni personalizzate o di rendicontazione ufficiale.";
                        }
                        // The note sits 30 units left of the margin at y 750, is rotated 270
                        // degrees and set in 5-point justified text, so it runs vertically along
                        // the page edge instead of taking space in the table flow.
                        nota = new TextArea(sNote, doc.getMargineLeft() - 30, 750, 620, 100);
                        nota.Angle = 270;
                        nota.Align = TextAlign.FullJustify;
                        nota.FontSize = 5;
                    }
                    break;
            }
            // The placeholder is replaced with the network name. The sub-header is replaced only
            // after the non-covered text is appended, so a placeholder in that resource text is
            // replaced too.
            sHeader = sHeader.Replace("/$BANCA$/", dataThread.NomeRete);

            if (DS.Tables["PatrimonioNonCoperto"].Rows.Count > 0)
                sSubHeader = sSubHeader + "\r\n" + Resource.S102_TestoPatrimonioNonCoperto;
            sSubHeader = sSubHeader.Replace("/$BANCA$/", dataThread.NomeRete);

            doc.setSezTitolo(sHeader);
            doc.setChapterHeader(sSubHeader, 0, 520, 8);
            doc.setHeaderSpace(10);


            // When there is exactly one total row, its label cell shows the section header (for
            // example "Patrimonio Complessivo") instead of the stored text.
            if (DS.RischioCreditoTotal.Rows.Count == 1)
                DS.RischioCreditoTotal[0]["totale"] = sHeader;
    
            // There are three columns of 175, 90 and 40 units, so the table spans 305 units from
            // the left margin. That leaves room for the chart drawn at x 360.
            dati.table = DS.Tables["RischioCredito"];
            dati.setIsRet();
            dati.setIsLinee(1);
            dati.setHeader();
            dati.setCell(175, TextAlign.Center, Globals.OpenTypeFontVerdana, false, 9);
            dati.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 9);
            dati.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 9);
    
            ceTe.DynamicPDF.Merger.ImportedPage page = doc.getCurrentPage();
            // sNote becomes non-empty only in the branch that also creates nota, so nota is never
            // null when it is added here.
            if (sNote != "")
                page.Elements.Add(nota);

            dati.setY(doc.getLastPos());
            dati.setX(doc.getMargineLeft());
            dati.setCellSpace(0);

            global::PDFGenerator.Presentation.Section.Tables.Tabella tabella = new global::PDFGenerator.Presentation.Section.Tables.Tabella();
            tabella.HeaderFont = 8;
            doc.InsertTable(tabella.getTabella(dati));

            // This is the height taken by the credit-risk table: row dimension times rows plus one
            // for the header. For example, a row dimension of 12 and 4 rows give 12 * 5 = 60.
            float spazio = ((dati.GetRowDim() * (dati.getNumRow() + 1)));

            DatiGrafico datigrafico = new DatiGrafico();
            datigrafico.dataTab = DS.Tables["ChartData"];
            datigrafico.setHeight(chartheight);
            datigrafico.setWidth(207);
            datigrafico.setHeight(chartheight);
            datigrafico.setWidth(140);

            Torta torta = new Torta();
           
            // A pie is inserted for each of PatrimonioCoperto and RischioCreditoTotal whose first
            // row has a non-null Percentage whose text is not exactly "0,00". Each pie goes at x
            // 360, 11 units above the current position.
            if (DS.Tables["PatrimonioCoperto"].Rows.Count > 0)
            {
                if (DS.Tables["PatrimonioCoperto"].Rows[0]["Percentage"] != System.DBNull.Value)
                {
                    if (DS.Tables["PatrimonioCoperto"].Rows[0]["Percentage"].ToString() != "0,00")
                        doc.InsertGrafico(torta.getGrafico(datigrafico, null), 360, (doc.getLastPos() - 11));
                }
            }
            if (DS.Tables["RischioCreditoTotal"].Rows.Count > 0)
            {
                if (DS.Tables["RischioCreditoTotal"].Rows[0]["Percentage"] != System.DBNull.Value)
                {
                    if (DS.Tables["RischioCreditoTotal"].Rows[0]["Percentage"].ToString() != "0,00")
                        doc.InsertGrafico(torta.getGrafico(datigrafico, null), 360, (doc.getLastPos() - 11));
                }
            }

            // This is recorded so the footnote offset later moves 11 more units up when the extra
            // table is shown.
            bool isPatrimonioNonCoperto = false;
            if (DS.Tables["PatrimonioNonCoperto"].Rows.Count > 0)
            {
                isPatrimonioNonCoperto = true;
                // The covered subtotal is drawn in bold below the credit-risk table, at the
                // current position plus that table's height.
                global::PDFGenerator.Presentation.Section.Tables.DatiTabella datiPC = new global::PDFGenerator.Presentation.Section.Tables.DatiTabella();
                datiPC.table = DS.Tables["PatrimonioCoperto"];
                datiPC.setY(doc.getLastPos() + spazio);
                datiPC.setX(doc.getMargineLeft());
                datiPC.setCell(175, TextAlign.Center, Globals.OpenTypeFontVerdanaB, true, 9);
                datiPC.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 9);
                datiPC.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 9);
                datiPC.setCellSpace(0);
                global::PDFGenerator.Presentation.Section.Tables.Tabella tabellaPC = new global::PDFGenerator.Presentation.Section.Tables.Tabella();
                if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                    tabella.HeaderFont = 8;
                doc.InsertTable(tabellaPC.getTabella(datiPC));

                // The setLastPos(3) call keeps the non-covered table just below the covered one.
                doc.setLastPos(3);

                // The non-covered table uses regular weight and is pulled up 7 units to sit close
                // to the covered subtotal.
                global::PDFGenerator.Presentation.Section.Tables.DatiTabella datiNC = new global::PDFGenerator.Presentation.Section.Tables.DatiTabella();
                datiNC.table = DS.Tables["PatrimonioNonCoperto"];
                datiNC.setY(doc.getLastPos() + spazio - 7);
                datiNC.setX(doc.getMargineLeft());
                datiNC.setCell(175, TextAlign.Center, Globals.OpenTypeFontVerdana, false, 9);
                datiNC.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 9);
                datiNC.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdana, false, 9);

                doc.InsertTable(tabella.getTabella(datiNC));

                doc.setLastPos(3);
            }

            dati.setY(doc.getLastPos());
            dati.setX(doc.getMargineLeft());
            dati.setCellSpace(0);

            global::PDFGenerator.Presentation.Section.Tables.Tabella tabellaTotale = new global::PDFGenerator.Presentation.Section.Tables.Tabella();
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                tabellaTotale.HeaderFont = 8;

            // spazio is measured on the credit-risk table again, before dati is reassigned to the
            // total table on the next lines.
            spazio = ((dati.GetRowDim() * (dati.getNumRow() + 1)));

            dati = new DatiTabella();
            dati.table = DS.Tables["RischioCreditoTotal"];
            bool isRCT = false;
            // When the covered and non-covered tables are present, the total table moves 14 units
            // up to close the gap they leave.
            if (DS.Tables["PatrimonioNonCoperto"].Rows.Count > 0)
            {
                dati.setY((doc.getLastPos() + (spazio)) - 14);
                isRCT = true;
            }
            else
                dati.setY(doc.getLastPos() + (spazio));
            dati.setX(doc.getMargineLeft());
            dati.setCell(175, TextAlign.Center, Globals.OpenTypeFontVerdanaB, true, 9);
            dati.setCell(90, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 9);
            dati.setCell(40, TextAlign.Right, Globals.OpenTypeFontVerdanaB, true, 9);
            doc.InsertTable(tabellaTotale.getTabella(dati));
            // This adds the total table's rows, without a header row, to give the height of the
            // whole table stack.
            spazio = spazio + dati.GetRowDim() * (dati.getNumRow());

            // The larger of the stack height and the 156-unit chart height goes to setLastPos, so
            // later content clears both. For example, a stack of 60 + 12 = 72 passes 156.
            if (spazio > chartheight)
                doc.setLastPos(spazio);
            else
                doc.setLastPos(chartheight);
            
            // Pending investments and disinvestments are added together. Any non-zero result
            // triggers the in-progress wording in either footnote branch.
            decimal partiteViaggianti = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;
            FormatNum fn = new FormatNum();
            // The detailed footnote appears only in DIAGNOSI reports for the whole portfolio or
            // the own network.
            if ((dataThread.Intermediario.ToUpper() == "COMPLESSIVO" || dataThread.Intermediario.ToUpper() == "BF") && dataThread.TipoReport.ToUpper() == TipoReport.DIAGNOSI.ToString())
            {
                string Nota = "";
                // The label is placed above the current position: 36 units up, or 47 when the
                // non-covered table is shown.
                int offset = -36;
                if (isPatrimonioNonCoperto)
                    offset -= 11;


                // The negative balances are read only for periodic reports. Otherwise they count
                // as zero and only pending investments can add a clause.
                decimal valoreXY = dataThread.Periodico ? dataThread.GetSelfNegativeValue("XY") : 0;
                decimal valoreFO = dataThread.Periodico ? dataThread.GetSelfNegativeValue("FO") : 0;
                decimal cc = dataThread.Periodico ? dataThread.TotalNegativeCurrentAccountValue : 0;
                List<string> listaDeiVaotiNegativi = new List<string>();

                // A clause is added only for a negative balance. A positive balance still sets the
                // "(*)" prefix but adds no clause.
                if ((cc != 0 || valoreFO != 0 || valoreXY != 0) || partiteViaggianti != 0)
                {
                    Nota = "(*) Il controvalore esclude ";
                    if (cc < 0)
                    {
                        listaDeiVaotiNegativi.Add(string.Format("il saldo negativo del conto corrente ({0} €)", cc.ToString("N")));
                    }
                    if (valoreFO < 0)
                    {
                        listaDeiVaotiNegativi.Add(string.Format("il saldo negativo della liquidità sottostante \"IL MF - Liquidita\" ({0} €)", valoreFO.ToString("N")));
                    }
                    if (valoreXY < 0)
                    {
                        listaDeiVaotiNegativi.Add(string.Format("il saldo negativo della liquidità sottostante le linee \"GP Eligo\" ({0} €)", valoreXY.ToString("N")));
                    }
                    if (partiteViaggianti != 0)
                    {
                        listaDeiVaotiNegativi.Add(string.Format("gli investimenti in corso."));
                    }
                }
                int iVal = 0;
                // The clauses are joined as an Italian list. With items a, b and c the loop gives
                // "a", then "a, b", then "a, b e c". Two items give "a e b". A single item is
                // appended as is. An empty list appends null, which leaves Nota unchanged.
                if (listaDeiVaotiNegativi.Count > 1)
                {
                    foreach (string s in listaDeiVaotiNegativi)
                    {
                        if (iVal == 0)
                            Nota += s;
                        if (iVal > 0 && iVal < listaDeiVaotiNegativi.Count - 1)
                            Nota = string.Format("{0}, {1}", Nota, s);
                        if (iVal == listaDeiVaotiNegativi.Count - 1)
                            Nota = string.Format("{0} e {1}", Nota, s);
                        iVal++;
                    }
                }
                else
                    Nota += listaDeiVaotiNegativi.FirstOrDefault();

                // The note is drawn at the same x as the total table, 500 by 30 units, in 8-point
                // text.
                if (!Nota.Equals(""))
                {
                    doc.getCurrentPage().Elements.Add(new ceTe.DynamicPDF.PageElements.Label(Nota, dati.getX(), doc.getLastPos() + offset, 500, 30, Globals.OpenTypeFontVerdana, 8));
                }
            }
            else if (dataThread.TipoReport.ToUpper() == TipoReport.MONITORAGGIO.ToString())
            {
                // The MONITORAGGIO footnote sits 30 units up, or 41 with the non-covered table,
                // and uses resource templates instead of building text.
                int offset = -30;
                if (isPatrimonioNonCoperto)
                    offset -= 11;

                // There are three cases: a negative account balance only, pending operations only,
                // or both. A zero balance with no pending operations, or a positive balance, adds
                // no note.
                if (dataThread.TotalNegativeCurrentAccountValue<0 && partiteViaggianti==0)
                    doc.getCurrentPage().Elements.Add(new ceTe.DynamicPDF.PageElements.Label(string.Format(Resource.S102_NotaCCNegativo, dataThread.TotalNegativeCurrentAccountValue.ToString("N")), dati.getX(), doc.getLastPos()  + offset, 500, 30, Globals.OpenTypeFontVerdana, 8));
                else if (dataThread.TotalNegativeCurrentAccountValue == 0 && partiteViaggianti != 0)
                    doc.getCurrentPage().Elements.Add(new ceTe.DynamicPDF.PageElements.Label(string.Format(Resource.S102_NotaOperazioniInCorso, dataThread.TotalNegativeCurrentAccountValue.ToString("N")), dati.getX(), doc.getLastPos()  + offset, 500, 30, Globals.OpenTypeFontVerdana, 8));
                else if (dataThread.TotalNegativeCurrentAccountValue < 0 && partiteViaggianti != 0)
                    doc.getCurrentPage().Elements.Add(new ceTe.DynamicPDF.PageElements.Label(string.Format(Resource.S102_NotaCCNegativo_OperazioniInCorso, dataThread.TotalNegativeCurrentAccountValue.ToString("N")), dati.getX(), doc.getLastPos() + offset, 500, 30, Globals.OpenTypeFontVerdana, 8));
            }
            // isRCT is true exactly when PatrimonioNonCoperto has rows. In that case 10 more units
            // are passed to setLastPos for the extra tables.
            if (isRCT)
            {
                doc.setLastPos(10);
            }

        }

        /// <summary>
        /// This runs a stored procedure filtered by network and tax code, choosing the periodic or
        /// non-periodic schema. It returns true when the first result table has any rows, which the
        /// caller uses to decide whether to show the other-institutions disclaimer.
        /// </summary>
        private bool isPatrimonioTerzi(string pRete, string pCodiceFiscale, bool pPeriodico)
        {
            List<Parametro> ListParam = new List<Parametro>() {
                    new Parametro(){Direction = System.Data.ParameterDirection.Input , DbType = System.Data.DbType.String , ParameterName = "Rete" , Value = pRete},
                    new Parametro(){Direction = System.Data.ParameterDirection.Input , DbType = System.Data.DbType.String , ParameterName = "CodiceFiscale" , Value = pCodiceFiscale}
                };

            if (pPeriodico)
            {
                DataSet ds = DataAccess.ExecuteDataSetStoredProcedure(DBProvider.SqlManager, "[C6MartPeriodico].[PL_D2_S162DettaglioProdotti]", ListParam);
                if (ds.Tables[0].Rows.Count > 0)
                    return true;
                else
                    return false;
            }
            else
            {
                DataSet ds = DataAccess.ExecuteDataSetStoredProcedure(DBProvider.SqlManager, "[C6Mart].[PL_D2_S162DettaglioProdotti]", ListParam);
                if (ds.Tables[0].Rows.Count > 0)
                    return true;
                else
                    return false;
	        }
        }
    }
}
