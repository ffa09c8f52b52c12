/*
 * Renders one report section into the shared DocumentPDF carried by the DataThread. It writes an
 * intro header, then a pyramid chart with its value table, then a butterfly chart with titles and
 * an axis strip, then a stack of summary tables ending with a totals row. Every table gets
 * SaltoPagina = false and is placed by hand: its Y is cPdf.getLastPos() plus the heights of the
 * tables above it plus interval. heightLastTable collects the heights and goes to setLastPos at
 * the end, followed by a footnote offset. The section data must be a DataSetS133 that holds every
 * table named below.
 */
#region Using Directives
using System;

using PDFGenerator.Presentation.Section;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.Presentation.Section.Tables;

using PDFGenerator;

using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using System.Data;
#endregion

/// <summary>
/// Implements ISezione; all of the drawing happens in writeSezione, and the class keeps no state
/// beyond the two text properties.
/// </summary>
public class S133 : ISezione
{
    #region Reading/Writing Properties
    /// <summary>
    /// Plain backing-field property; writeSezione takes the title from dataThread.SezioneReport,
    /// not from here.
    /// </summary>
    public string Titolo
    {
        get
        {
            return _titolo;
        }
        set
        {
            _titolo = value;
        }
    }


    /// <summary>
    /// Plain backing-field property; writeSezione reads its intro text from
    /// dataThread.SezioneReport, so this value does not reach the PDF through the code shown.
    /// </summary>
    public string TestoIntroduttivo
    {
        get
        {
            return _testointroduttivo;
        }
        set
        {
            _testointroduttivo = value;
        }
    }
    #endregion

    #region Private declarations
    /// <summary>
    /// Both fields start as empty strings, so the getters return "" rather than null until set.
    /// </summary>
    private string _titolo = string.Empty;
    private string _testointroduttivo = string.Empty;
    #endregion

    #region Constructors
    public S133()
    {
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Metodo per la creazione della sezione
    /// </summary>
    public void writeSezione(DataThread dataThread)
    {
        // Running total of the heights drawn: it starts with the pyramid value table, and each
        // later table adds to it only when it is actually drawn.
        float heightLastTable;
        float interval = 37F; // 37 punti dalla fine della tabella precendente

        // Every element in this method is added to this one document object; the tables and charts
        // below change its state (pages, last position) in the order they are called.
        DocumentPDF cPdf = dataThread.DocumentPDF;
        cPdf.setSezTitolo(dataThread.SezioneReport.Titolo);

        string testoIntroduttivo = dataThread.SezioneReport.TestoIntroduttivo;
        string testoIntroduttivoAlternativo = dataThread.SezioneReport.TestoIntroduttivoAlternativo;
        // ToUpper makes the network check case-insensitive, so "s" and "S" both trigger the text
        // replacement.
        if (dataThread.Rete.ToUpper()== "S")
        {
            testoIntroduttivo = testoIntroduttivo.Replace("Eltara", "Galvonex Invest");
            testoIntroduttivoAlternativo =testoIntroduttivo.Replace("Eltara", "Galvonex Invest");
        }


        // 2016-02-08 : IVASS - Senza Consulenza
        cPdf.setChapterHeader(testoIntroduttivo, 0, 520, 8);


        // dati is a small holder reused for each table: it is reassigned or recreated before every
        // Draw so each table gets its own source.
        DatiTabella dati = new DatiTabella();
        // Direct cast: if DatiSezione is not a DataSetS133 this throws InvalidCastException before
        // anything is drawn.
        DataSetS133 dati1 = (DataSetS133)dataThread.Data.DatiSezione;

        // 11/01/2013 : Gestione variabile legenda copertura
        bool legenda = false;

        // 29/01/2013 : Prendo la tabella dal risultato
        dati.table = (dati1.Tables["ResultSet"]);

        // checkMargin(300) decides whether a new page is added before the pyramid block; the page
        // fetched next is the one left after this decision.
        if (cPdf.checkMargin(300))
            cPdf.addPage();

        // current is captured once here, so the chart titles, the axis strip and the coverage
        // footnote are all added to this page object even though later calls draw more content.
        ImportedPage current = cPdf.getCurrentPage();

        //***************************************
        //***************************************
        // Aggiunta grafici
        // Piramide
        #region PIRAMIDE
        Piramide p = new Piramide();
        // The pyramid graphic is drawn first; the value table next to it is built from a separate
        // DataTable.
        p.writeSezione(cPdf);

        dati.table = dati1.Tables["GraficoPiramide"];
        // An empty RowFilter applies no filter, so the view exposes every row of GraficoPiramide.
        DataView view = new DataView(dati.table);
        view.RowFilter = "";

        // ToTable(false, ...) copies every row, duplicates included, keeping just these three
        // columns in this order; columns not listed are dropped.
        dati.table = view.ToTable(false, "Controvalore", "Rischio", "Copertura");

        //***************
        //***************
        Tabella grafico_tabella = new Tabella();

        grafico_tabella.LineeTabella = false;
        // The table starts at the current last position, and its Y is later the anchor for the
        // chart titles and axis strip.
        grafico_tabella.Y = cPdf.getLastPos();
        // Fixed X of 210; the chart titles below use X + 190 = 400, the same x at which the
        // butterfly chart is inserted.
        grafico_tabella.X = 210;
        grafico_tabella.Header = true;
        grafico_tabella.HeaderFont = 8;
        grafico_tabella.SaltoPagina = false;

        grafico_tabella.Datasource = dati.table;
        grafico_tabella.AltezzaCella = 30;

        // legenda is set to false above and not changed, so the else branches with two value
        // columns are the ones taken here and in every table below.
        if (legenda)
        {
            grafico_tabella.Colonne.Add(new Colonna("Controvalore", "Controvalore (€)", 70, TipoAllineamento.DESTRA, false, 8, false));
            grafico_tabella.Colonne.Add(new Colonna("Rischio", "Rischio <BR> (VaR %)", 50, TipoAllineamento.DESTRA, false, 8, false));
            grafico_tabella.Colonne.Add(new Colonna("Copertura", "Copertura <BR> (%)", 60, TipoAllineamento.DESTRA, false, 8, false));
        }
        else
        {
            // In the two-column layout the value columns are 100 + 80 = 180 points wide; the
            // stacked tables below add a 170-point description column for a total of 350.
            grafico_tabella.Colonne.Add(new Colonna("Controvalore", "Controvalore (€)", 100, TipoAllineamento.DESTRA, false, 8, false));
            grafico_tabella.Colonne.Add(new Colonna("Rischio", "Rischio <BR> (VaR %)", 80, TipoAllineamento.DESTRA, false, 8, false));

        }        

        grafico_tabella.Draw(dati, cPdf, false);
        // AltezzaTabella is read after Draw, so it reflects the rows actually rendered.
        heightLastTable = grafico_tabella.AltezzaTabella;
        #endregion
        
        #region DATI GRAFICI
        //***************
        //***************
        // Lancio il metodo per la creazione del grafico a mezza frittella
        // Per quanto riguarda i 2 grafici al di sopra della tabella spostare quelle tabelle
        // le cui dimensioni non permettono i grafici (controvalore maggiore di 99, 999, 999M)
        DatiGrafico dati_grafico2 = new DatiGrafico();

        // The butterfly chart gets its own DatiGrafico and DataTable, independent of the dati
        // holder used for the tables.
        dati_grafico2.dataTab = dati1.Tables["GraficoFarfalla"];

        // The height and width set here must match the 163-point-wide strip drawn under the chart;
        // changing one without the other misaligns the axis legend.
        dati_grafico2.setHeight(188f);// Altezza del PNG specifica, per vedere graficamente 5 legende (Monetario - Garanzia)
        dati_grafico2.setWidth(163f);// Larghezza del PNG specifica
        // ActLabelSeries is called after the size is set and before getGrafico uses this object.
        dati_grafico2.ActLabelSeries();

        IstoFarfalla isto = new IstoFarfalla();
        // Per inserire giusto sotto la tabella
        cPdf.InsertGrafico(isto.getGrafico(dati_grafico2, null), 400, cPdf.getLastPos() + 14.0f);

        #endregion

        // Titoli Piramidi modello e attuale
        // 30/01/2013 : Legenda grafici
        current.Elements.Add(new Label("Piramide Modello", grafico_tabella.X+190, grafico_tabella.Y - 5.0F , 120, 10, Globals.OpenTypeFontVerdanaB, 8, TextAlign.Center));
        // The second title is centred 85 points to the right of the first (X + 275 against X +
        // 190), both 5 points above the table top.
        current.Elements.Add(new Label("Piramide Attuale", grafico_tabella.X+275, grafico_tabella.Y - 5.0F, 120, 10, Globals.OpenTypeFontVerdanaB, 8, TextAlign.Center));

        // Legenda asse x dei 2 grafici
        current.Elements.Add(new Rectangle(grafico_tabella.X+190, grafico_tabella.Y + 175.0F, 163, 20F, 0, CmykColor.White));
        // Two rectangles are layered at the same origin: a white one 20 high, then a grey one 18
        // high on top, leaving a white 2-point band at the bottom.
        current.Elements.Add(new Rectangle(grafico_tabella.X+190, grafico_tabella.Y + 175.0F, 163, 18F, 0, new RgbColor(232, 236, 237)));

        // The axis text is a single spaced string centred in a 320-wide box, 6 points below the
        // strip top (Y + 181 against Y + 175).
        current.Elements.Add(new Label(" 100%      50%          0%          50%    100%", grafico_tabella.X+190 , grafico_tabella.Y + 181.0F, 320, 10, Globals.OpenTypeFontVerdana, 7, TextAlign.Center));

        //***************************************
        //***************************************
        // Aggiunta tabelle successive
        dati = new DatiTabella();
        dati.table = dati1.Tables["RisorseAllocate"];

        Tabella RisorseAllocate_tabella = new Tabella();        
        // All the stacked tables start at the left margin, while the pyramid table sits at the
        // fixed X of 210.
        RisorseAllocate_tabella.X = cPdf.getMargineLeft();
        
        // 2014-04-11 Gestione delle distanze delle tabelle
        RisorseAllocate_tabella.Y = cPdf.getLastPos() + grafico_tabella.AltezzaTabella + interval;
        
        RisorseAllocate_tabella.AltezzaCella = 18;
        RisorseAllocate_tabella.SaltoPagina = false;

        RisorseAllocate_tabella.Datasource = dati.table;
        RisorseAllocate_tabella.Colonne.Add(new Colonna("Descrizione", "", 170, TipoAllineamento.SINISTRA, false, 8, true));

        if (legenda)
        {
            RisorseAllocate_tabella.Colonne.Add(new Colonna("Controvalore", "", 74, TipoAllineamento.DESTRA, false, 8, true));
            RisorseAllocate_tabella.Colonne.Add(new Colonna("Rischio", "", 48, TipoAllineamento.DESTRA, false, 8, true));
            RisorseAllocate_tabella.Colonne.Add(new Colonna("Copertura", "", 58, TipoAllineamento.DESTRA, false, 8, true));   
        }
        else
        {
            RisorseAllocate_tabella.Colonne.Add(new Colonna("Controvalore", "", 100, TipoAllineamento.DESTRA, false, 8, true));
            RisorseAllocate_tabella.Colonne.Add(new Colonna("Rischio", "", 80, TipoAllineamento.DESTRA, false, 8, true));      
        }


        // Draw is only called inside this test; otherwise the table is configured but not
        // rendered, and heightLastTable is unchanged.
        if (dati1.Tables["RisorseNonAllocate"].Rows.Count > 0)
        {
            RisorseAllocate_tabella.Draw(dati, cPdf, false);
            heightLastTable += RisorseAllocate_tabella.AltezzaTabella;
        }

        //***************************************
        //***************************************
        // RISORSE NON ALLOCATE
        dati = new DatiTabella();
        dati.table = dati1.Tables["RisorseNonAllocate"];

        Tabella RisorseNonAllocate_tabella = new Tabella();
        RisorseNonAllocate_tabella.X = cPdf.getMargineLeft();
        // The Y sum already includes RisorseAllocate_tabella.AltezzaTabella whether or not that
        // table was drawn.
        RisorseNonAllocate_tabella.Y = cPdf.getLastPos() + grafico_tabella.AltezzaTabella + RisorseAllocate_tabella.AltezzaTabella + interval;
        RisorseNonAllocate_tabella.AltezzaCella = 18;
        RisorseNonAllocate_tabella.SaltoPagina = false;


        RisorseNonAllocate_tabella.Datasource = dati.table;
        RisorseNonAllocate_tabella.Colonne.Add(new Colonna("Descrizione", "", 170, TipoAllineamento.SINISTRA, false, 8, false));

        if (legenda)
        {
            RisorseNonAllocate_tabella.Colonne.Add(new Colonna("Controvalore", "", 74, TipoAllineamento.DESTRA, false, 8, false));
            RisorseNonAllocate_tabella.Colonne.Add(new Colonna("Rischio", "", 48, TipoAllineamento.DESTRA, false, 8, false));
            RisorseNonAllocate_tabella.Colonne.Add(new Colonna("Copertura", "", 58, TipoAllineamento.DESTRA, false, 8, false));
        }
        else
        {
            RisorseNonAllocate_tabella.Colonne.Add(new Colonna("Controvalore", "", 100, TipoAllineamento.DESTRA, false, 8, false));
            RisorseNonAllocate_tabella.Colonne.Add(new Colonna("Rischio", "", 80, TipoAllineamento.DESTRA, false, 8, false));
        }

        if (dati1.Tables["RisorseNonAllocate"].Rows.Count > 0)
        {
            RisorseNonAllocate_tabella.Draw(dati, cPdf, false);
            heightLastTable += RisorseNonAllocate_tabella.AltezzaTabella;
        }

        //***************************************
        //***************************************
        // RISORSE FINANZIARIE
        dati = new DatiTabella();
        dati.table = dati1.Tables["RisorseFinanziarie"];

        Tabella RisorseFinanziarie_tabella = new Tabella();
        RisorseFinanziarie_tabella.X = cPdf.getMargineLeft();
        // Same stacking rule: last position, plus the pyramid table and the two resource tables,
        // plus interval.
        RisorseFinanziarie_tabella.Y = cPdf.getLastPos() + grafico_tabella.AltezzaTabella + RisorseAllocate_tabella.AltezzaTabella + RisorseNonAllocate_tabella.AltezzaTabella + interval;
        RisorseFinanziarie_tabella.SaltoPagina = false;


        RisorseFinanziarie_tabella.Datasource = dati.table;
        RisorseFinanziarie_tabella.AltezzaCella = 18;
        RisorseFinanziarie_tabella.Colonne.Add(new Colonna("Descrizione", "", 170, TipoAllineamento.SINISTRA, false, 8, true));

        if (legenda)
        {
            RisorseFinanziarie_tabella.Colonne.Add(new Colonna("Controvalore", "", 74, TipoAllineamento.DESTRA, false, 8, true));
            RisorseFinanziarie_tabella.Colonne.Add(new Colonna("Rischio", "", 48, TipoAllineamento.DESTRA, false, 8, true));
            RisorseFinanziarie_tabella.Colonne.Add(new Colonna("Copertura", "", 58, TipoAllineamento.DESTRA, false, 8, true));
        }
        else
        {
            RisorseFinanziarie_tabella.Colonne.Add(new Colonna("Controvalore", "", 100, TipoAllineamento.DESTRA, false, 8, true));
            RisorseFinanziarie_tabella.Colonne.Add(new Colonna("Rischio", "", 80, TipoAllineamento.DESTRA, false, 8, true));
        }

        // Row counts are never negative, so the row-count parts cover every case: "either table
        // empty" or "both non-empty". The table is therefore drawn exactly when PartiteViaggianti
        // has rows or either negative current-account total is below zero. Example:
        // RisorseAllocate with 2 rows, RisorseNonAllocate with 0, no in-transit rows and
        // TotalNegativeCurrentAccountValue = -50 satisfies the first group.
        if ((dati1.Tables["RisorseAllocate"].Rows.Count == 0 || dati1.Tables["RisorseNonAllocate"].Rows.Count == 0) && (dati1.Tables["PartiteViaggianti"].Rows.Count > 0 || dataThread.TotalNegativeCurrentAccountValue < 0 || dataThread.TotalSelfNegCurrentAccountValue < 0) || (dati1.Tables["RisorseAllocate"].Rows.Count > 0 && dati1.Tables["RisorseNonAllocate"].Rows.Count > 0 && dati1.Tables["PartiteViaggianti"].Rows.Count > 0) || (dati1.Tables["RisorseAllocate"].Rows.Count > 0 && dati1.Tables["RisorseNonAllocate"].Rows.Count > 0 && dataThread.TotalNegativeCurrentAccountValue < 0) || (dati1.Tables["RisorseAllocate"].Rows.Count > 0 && dati1.Tables["RisorseNonAllocate"].Rows.Count > 0 && dataThread.TotalSelfNegCurrentAccountValue < 0))
        {
            RisorseFinanziarie_tabella.Draw(dati, cPdf, false);
            // The height is added only when the table is drawn, matching the tables above.
            heightLastTable += RisorseFinanziarie_tabella.AltezzaTabella;
        }

        //***************************************
        //***************************************
        // CONTO CORRENTE
        dati = new DatiTabella();
        dati.table = dati1.Tables["ContoCorrente"];

        // The table object is created outside the if, so later Y sums can read its AltezzaTabella
        // even when the negative-balance branch is skipped.
        Tabella ContoCorrente_tabella = new Tabella();

        // 16-08-2012
        // Attivo il conto corrente solo se il valore è negativo
        if (dataThread.TotalNegativeCurrentAccountValue < 0)
        {
            ContoCorrente_tabella.X = cPdf.getMargineLeft();
            ContoCorrente_tabella.Y = cPdf.getLastPos() + grafico_tabella.AltezzaTabella + RisorseAllocate_tabella.AltezzaTabella + RisorseNonAllocate_tabella.AltezzaTabella + RisorseFinanziarie_tabella.AltezzaTabella + interval;
            ContoCorrente_tabella.SaltoPagina = false;

            ContoCorrente_tabella.Datasource = dati.table;
            ContoCorrente_tabella.AltezzaCella = 18;
            ContoCorrente_tabella.Colonne.Add(new Colonna("Descrizione", "", 170, TipoAllineamento.SINISTRA, false, 8, false));

            if (legenda)
            {
                ContoCorrente_tabella.Colonne.Add(new Colonna("Controvalore", "", 74, TipoAllineamento.DESTRA, false, 8, false));
                ContoCorrente_tabella.Colonne.Add(new Colonna("Rischio", "", 48, TipoAllineamento.DESTRA, false, 8, false));
                ContoCorrente_tabella.Colonne.Add(new Colonna("Copertura", "", 58, TipoAllineamento.DESTRA, false, 8, false));
            }
            else
            {
                ContoCorrente_tabella.Colonne.Add(new Colonna("Controvalore", "", 100, TipoAllineamento.DESTRA, false, 8, false));
                ContoCorrente_tabella.Colonne.Add(new Colonna("Rischio", "", 80, TipoAllineamento.DESTRA, false, 8, false));
            }

            ContoCorrente_tabella.Draw(dati, cPdf, false);
            heightLastTable += ContoCorrente_tabella.AltezzaTabella;
        }
        #region Linea Self
        dati = new DatiTabella();
        dati.table = dati1.Tables["LineaSelf"];

        // As with the current-account table, the object exists in every case so later Y sums can
        // reference its height.
        Tabella LineaSelf_tabella = new Tabella();

        // 08-04-2014
        // Attiva la linea self nel quadro delle risorse allocate solo se il valore è negativo
        if (dataThread.TotalSelfNegCurrentAccountValue < 0)
        {
            LineaSelf_tabella.X = cPdf.getMargineLeft();
            LineaSelf_tabella.Y = cPdf.getLastPos() + grafico_tabella.AltezzaTabella + RisorseAllocate_tabella.AltezzaTabella + RisorseNonAllocate_tabella.AltezzaTabella + RisorseFinanziarie_tabella.AltezzaTabella + ContoCorrente_tabella.AltezzaTabella + interval;
            LineaSelf_tabella.SaltoPagina = false;

            LineaSelf_tabella.Datasource = dati.table;
            LineaSelf_tabella.AltezzaCella = 18;
            // Unlike the other stacked tables, this one has LineeTabella set to false.
            LineaSelf_tabella.LineeTabella = false;
            LineaSelf_tabella.Colonne.Add(new Colonna("Descrizione", "", 170, TipoAllineamento.SINISTRA, false, 8, false));

            if (legenda)
            {
                LineaSelf_tabella.Colonne.Add(new Colonna("Controvalore", "", 74, TipoAllineamento.DESTRA, false, 8, false));
                LineaSelf_tabella.Colonne.Add(new Colonna("Rischio", "", 48, TipoAllineamento.DESTRA, false, 8, false));
                LineaSelf_tabella.Colonne.Add(new Colonna("Copertura", "", 58, TipoAllineamento.DESTRA, false, 8, false));
            }
            else
            {
                LineaSelf_tabella.Colonne.Add(new Colonna("Controvalore", "", 100, TipoAllineamento.DESTRA, false, 8, false));
                LineaSelf_tabella.Colonne.Add(new Colonna("Rischio", "", 80, TipoAllineamento.DESTRA, false, 8, false));
            }

            LineaSelf_tabella.Draw(dati, cPdf, false);
            heightLastTable += LineaSelf_tabella.AltezzaTabella;
        }
        #endregion

        //***************************************
        //***************************************
        // PARTITE VIAGGIANTI
        // 18-12-2012 : Nella sezione risorse allocate deve essere
        // visualizzata solo quando YYY-TPE18110000 = S:
        dati = new DatiTabella();
        dati.table = dati1.Tables["PartiteViaggianti"];

        Tabella PartiteViaggianti_tabella = new Tabella();
        // This table is drawn whenever it has rows, with no dependence on the negative-balance
        // totals.
        if (dati.table.Rows.Count > 0)
        {
            PartiteViaggianti_tabella.X = cPdf.getMargineLeft();
            PartiteViaggianti_tabella.Y = cPdf.getLastPos() + grafico_tabella.AltezzaTabella + RisorseAllocate_tabella.AltezzaTabella + RisorseNonAllocate_tabella.AltezzaTabella + RisorseFinanziarie_tabella.AltezzaTabella + ContoCorrente_tabella.AltezzaTabella + LineaSelf_tabella.AltezzaTabella + interval;
            PartiteViaggianti_tabella.SaltoPagina = false;

            PartiteViaggianti_tabella.Datasource = dati.table;
            PartiteViaggianti_tabella.AltezzaCella = 18;
            PartiteViaggianti_tabella.Colonne.Add(new Colonna("Descrizione", "", 170, TipoAllineamento.SINISTRA, false, 8, false));

            // Only a description and an amount column are added here; no risk column.
            if (legenda)
                PartiteViaggianti_tabella.Colonne.Add(new Colonna("Controvalore", "", 74, TipoAllineamento.DESTRA, false, 8, false));
            else
                PartiteViaggianti_tabella.Colonne.Add(new Colonna("Controvalore", "", 100, TipoAllineamento.DESTRA, false, 8, false));

            PartiteViaggianti_tabella.Draw(dati, cPdf, false);
            heightLastTable += PartiteViaggianti_tabella.AltezzaTabella;
        }

        //***************************************
        //***************************************
        // PATRIMONIO COMPLESSIVO
        dati = new DatiTabella();
        dati.table = dati1.Tables["TotalePatrimonio"];

        Tabella TotalePatrimonio_tabella = new Tabella();
        TotalePatrimonio_tabella.X = cPdf.getMargineLeft();
        // The totals table sits below every table above it, so its Y sums all seven previous
        // heights plus interval.
        TotalePatrimonio_tabella.Y = cPdf.getLastPos() 
                                    + grafico_tabella.AltezzaTabella + RisorseAllocate_tabella.AltezzaTabella + RisorseNonAllocate_tabella.AltezzaTabella 
                                    + RisorseFinanziarie_tabella.AltezzaTabella + ContoCorrente_tabella.AltezzaTabella + LineaSelf_tabella.AltezzaTabella 
                                    + PartiteViaggianti_tabella.AltezzaTabella + interval;
        TotalePatrimonio_tabella.SaltoPagina = false;

        TotalePatrimonio_tabella.Datasource = dati.table;
        TotalePatrimonio_tabella.AltezzaCella = 18;
        // The totals table is the only one whose fifth Colonna argument is true.
        TotalePatrimonio_tabella.Colonne.Add(new Colonna("Descrizione", "", 170, TipoAllineamento.SINISTRA, true, 8, true));

        if (legenda)
        {
            TotalePatrimonio_tabella.Colonne.Add(new Colonna("Controvalore", "", 74, TipoAllineamento.DESTRA, true, 8, true));
            TotalePatrimonio_tabella.Colonne.Add(new Colonna("Rischio", "", 48, TipoAllineamento.DESTRA, true, 8, true));
            TotalePatrimonio_tabella.Colonne.Add(new Colonna("Copertura", "", 58, TipoAllineamento.DESTRA,true, 8, true));
        }
        else
        {
            TotalePatrimonio_tabella.Colonne.Add(new Colonna("Controvalore", "", 100, TipoAllineamento.DESTRA, true, 8, true));
            // decimal.Parse on the cell's ToString() depends on the current culture and throws if
            // the cell is empty or not numeric; indexing [0] also requires TotalePatrimonio to
            // have at least one row.
            if (decimal.Parse(dati1.TotalePatrimonio[0]["copertura"].ToString()) < 100)
            {
                // This changes the DataSet row itself, turning the risk value into text with " *"
                // appended. Example: copertura 85 and Rischio "3,20" give "3,20 *", which the
                // footnote below then explains.
                dati1.TotalePatrimonio[0]["Rischio"] = dati1.TotalePatrimonio[0]["Rischio"] + " *";
            }
            TotalePatrimonio_tabella.Colonne.Add(new Colonna("Rischio", "", 80, TipoAllineamento.DESTRA, true, 8, true));
        }
        // The totals table is always drawn, with no row-count test, and its height is not added to
        // heightLastTable.
        TotalePatrimonio_tabella.Draw(dati, cPdf, false);

        // The position handed back to the document is the sum of the table heights drawn, not
        // including the totals table or the charts' own space beyond the pyramid table.
        cPdf.setLastPos(heightLastTable);

        FormatNum f = new FormatNum();
        // Same coverage test as the asterisk above, parsed again from the same cell, so the
        // asterisk and footnote appear together only in the two-column layout.
        if (decimal.Parse(dati1.TotalePatrimonio[0]["copertura"].ToString()) < 100)
        {
            // The footnote goes on the page captured at the start, at the left margin and the
            // updated last position. FormatNum.ConvertNum formats the coverage value before "%" is
            // appended.
            current.Elements.Add(new Label("(*) Grado di copertura: " + f.ConvertNum(decimal.Parse(dati1.TotalePatrimonio[0]["copertura"].ToString())) + "%", cPdf.getMargineLeft(), cPdf.getLastPos(), 180, 10, Globals.OpenTypeFontVerdana, 7));
            // After the footnote, 10 is passed to setLastPos; without a footnote the else branch
            // passes 0.
            cPdf.setLastPos(10);
        }
        else
        {
            cPdf.setLastPos(0);
        }                
    }
    #endregion
}
