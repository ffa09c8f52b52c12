/*
 * Renders a risk exposure comparison section into the shared DocumentPDF: a title and
 * introduction, a pyramid table with a butterfly chart beside it, then a stack of wealth tables. A
 * boolean read from the first cell of ResultSet picks the column layout for every table. With it,
 * tables get an extra Copertura column and narrower widths. Without it, they keep Controvalore and
 * Rischio only. Tables below the pyramid are placed at absolute Y values: each one adds up the
 * AltezzaTabella of every table before it and puts the sum on top of doc.getLastPos(). At the end
 * the document position is set to a fixed value.
 */
using System;
using System.Data;
using PDFGenerator;
using PDFGenerator.Presentation.Section;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.LayoutEngine;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF.Merger;
using NLog;
using ceTe.DynamicPDF.Forms;


// S57BIS - Sezione Esposizione Rischio - rapporto a confronto

public class S57BIS: ISezione
{

    /// <summary>
    /// Section title passed to setSezTitoloDiagnosi or setSezTitolo, depending on the report type.
    /// </summary>
    private string _testotitolo;
    /// <summary>
    /// Introductory text passed to doc.setSezHeader right after the title.
    /// </summary>
    private string _testointroduttivo;

    public string TestoIntroduttivo
    {
        get { return _testointroduttivo; }
        set { _testointroduttivo = value; }
    }


    public string TestoTitolo
    {
        get { return _testotitolo; }
        set { _testotitolo = value; }
    }

    public void setTitolo(string label)
    {
        Titolo=label;
    }

    private string Titolo=String.Empty;

    public S57BIS()
    {


    }

    /// <summary>
    /// Expects dataThread.Data.DatiSezione to be a DataSetS57BIS. Any other type throws
    /// InvalidCastException at the cast. Every table named below must be in that set:
    /// DataTableCollection returns null for an unknown name, and the Rows or DataView access on it
    /// then throws. TipoReport must not be null, because it is upper-cased several times.
    /// </summary>
    public void writeSezione(DataThread dataThread)
    {


        DocumentPDF doc = dataThread.DocumentPDF;

        DatiTabella datiTab = new DatiTabella();
        DataSetS57BIS DataSet = (DataSetS57BIS)dataThread.Data.DatiSezione;
       
        bool ModelloPortafoglio = false;
        
            datiTab.table = DataSet.Tables["ResultSet"];   
            // An empty ResultSet makes Rows[0] throw. The first column must convert to bool: true,
            // or "True" as text, selects the model-portfolio layout.
            ModelloPortafoglio = Convert.ToBoolean(datiTab.table.Rows[0][0]);


        // Starts a new page first when the margin check for 300 succeeds.
        if (doc.checkMargin(300))
            doc.addPage();

        // Keeps a reference to the page the pyramid begins on. The labels and shaded band added
        // later use absolute coordinates on this page, even if drawing moves the document onward.
        ceTe.DynamicPDF.Merger.ImportedPage olddocpage = doc.getCurrentPage();




        // ToUpper makes the check case-insensitive, so "diagnosi" also matches. In the same case
        // each table below lowers HeaderFont to 8.
        if(dataThread.TipoReport.ToUpper() == "DIAGNOSI")
            doc.setSezTitoloDiagnosi(_testotitolo);
        else
            doc.setSezTitolo(_testotitolo);

        doc.setSezHeader(_testointroduttivo);


        //Inizio stesura tabella piramide

        Piramide piramide = new Piramide();

        piramide.writeSezione(doc);

        datiTab.table = DataSet.Tables["GraficoPiramide"];

		// The empty RowFilter keeps all rows. ToTable(false, ...) keeps duplicate rows and
		// projects to the three named columns. So GraficoPiramide must contain Copertura even when
		// the layout drops that column.
		System.Data.DataView dvv = new System.Data.DataView(datiTab.table);
		dvv.RowFilter = "";
		datiTab.table = dvv.ToTable(false, new string[] {"Controvalore", "Rischio","Copertura"});
    
 
        Tabella Piramide = new Tabella();

        if(dataThread.TipoReport.ToUpper() == "DIAGNOSI")
            Piramide.HeaderFont = 8;

        Piramide.LineeTabella = false;
        Piramide.Y = doc.getLastPos();
        // Fixed at 210, so the pyramid table lies left of the chart drawn at x 400, which equals
        // this X plus 190.
        Piramide.X =210;
        Piramide.Header = true;
        Piramide.SaltoPagina = false;
        Piramide.Datasource = datiTab.table;



        Piramide.AltezzaCella = 30;
        // Both branches add up to 180 points of width: 70+50+60 with Copertura, or 100+80 without.
        // The table keeps the same footprint whichever layout is used.
        if (ModelloPortafoglio)
        {
            Piramide.Colonne.Add(new Colonna("Controvalore", "Controvalore (€)", 70, TipoAllineamento.DESTRA, false, 8, false));
            Piramide.Colonne.Add(new Colonna("Rischio", "Rischio <BR> (VaR %)", 50, TipoAllineamento.DESTRA, false, 8, false));
            Piramide.Colonne.Add(new Colonna("Copertura", "Copertura <BR> (%)", 60, TipoAllineamento.DESTRA, false, 8, false));

        }
        else
        {
            Piramide.Colonne.Add(new Colonna("Controvalore", "Controvalore (€)", 100, TipoAllineamento.DESTRA, false, 8, false));
            Piramide.Colonne.Add(new Colonna("Rischio", "Rischio <BR> (VaR %)", 80, TipoAllineamento.DESTRA, false, 8, false));

        }


        Piramide.Draw(datiTab, doc, false);
        
        DatiGrafico datiT = new DatiGrafico();

        datiT.dataTab = DataSet.Tables["GraficoFarfalla"];
        // Size 163 by 188. The 163 width matches the shaded band added under the chart below.
        datiT.setHeight(188);
        datiT.setWidth(163);
        datiT.ActLabelSeries();
        IstoFarfalla istogramma = new IstoFarfalla();

        // X 400 lines up with Piramide.X + 190. Y sits 14 points below the document position left
        // after the pyramid table is drawn.
        doc.InsertGrafico(istogramma.getGrafico(datiT, null), 400, doc.getLastPos() +14);

        // Both captions sit 5 points above the pyramid's top edge. The first is at x 400 and the
        // second at 485, one over each half of the butterfly chart.
        olddocpage.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Piramide Modello", Piramide.X + 190,
                            Piramide.Y - ((float)5), 120, 10, Globals.OpenTypeFontVerdanaB, 8f, ceTe.DynamicPDF.TextAlign.Center));

        olddocpage.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("Piramide Attuale", Piramide.X + 275,
                            Piramide.Y - ((float)5), 120, 10, Globals.OpenTypeFontVerdanaB, 8f, ceTe.DynamicPDF.TextAlign.Center));


        // A light grey band, 163 wide and 23 high, starts 173 points below the pyramid top. It
        // holds the percentage scale label placed 6 points lower. The label text runs
        // 100-50-0-50-100 to match the chart's two mirrored halves.
        olddocpage.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(Piramide.X + 190, Piramide.Y + 173, 163, 23, 0F, new ceTe.DynamicPDF.RgbColor(232, 236, 237)));
        olddocpage.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(" 100%      50%          0%          50%    100%",Piramide.X + 190, Piramide.Y + 179, 320, 10, Globals.OpenTypeFontVerdana, 7F, ceTe.DynamicPDF.TextAlign.Center));





        //**************************
        //stesura tabella patrimono

        datiTab = new DatiTabella();

        datiTab.table = DataSet.Tables["RisorseAllocate"];

        Tabella Allocate = new Tabella();

        if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                   Allocate.HeaderFont = 8;


        Allocate.X = (doc.getMargineLeft());
        // The first stacked table sits 40 points plus the pyramid height below the current
        // document position. getLastPos() is read again here, after the chart insert, not reused
        // from before.
        Allocate.Y =doc.getLastPos()+ Piramide.AltezzaTabella + 40;
        Allocate.SaltoPagina = false;
        Allocate.Datasource = datiTab.table;

        // Description plus values come to 350 points in both layouts: 170+74+48+58 or 170+100+80.
        // The resource rows therefore line up in one grid.
        Allocate.Colonne.Add(new Colonna("Descrizione", "", 170, TipoAllineamento.SINISTRA, false, 8, true));
        

        if (ModelloPortafoglio)
        {
            Allocate.Colonne.Add(new Colonna("Controvalore", "", 74, TipoAllineamento.DESTRA, false, 8, true));
            Allocate.Colonne.Add(new Colonna("Rischio", "", 48, TipoAllineamento.DESTRA, false, 8, true));
            Allocate.Colonne.Add(new Colonna("Copertura", "", 58, TipoAllineamento.DESTRA, false, 8, true));

        }
        else
        {
            Allocate.Colonne.Add(new Colonna("Controvalore", "", 100, TipoAllineamento.DESTRA, false, 8, true));
            Allocate.Colonne.Add(new Colonna("Rischio", "", 80, TipoAllineamento.DESTRA, false, 8, true));

        }

        // An empty RisorseAllocate is skipped. Its AltezzaTabella is still added into every later
        // Y.
        if (DataSet.Tables["RisorseAllocate"].Rows.Count > 0)
             Allocate.Draw(datiTab, doc, false);



        //***************************************************************

        datiTab = new DatiTabella();
        datiTab.table = DataSet.Tables["RisorseNonAllocate"];

        Tabella NotAllocate = new Tabella();

        if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
            NotAllocate.HeaderFont = 8;

        NotAllocate.X = doc.getMargineLeft();
        // Adds the Allocate height to the pyramid height. Each following table extends this sum by
        // one more term.
        NotAllocate.Y =doc.getLastPos()+ Piramide.AltezzaTabella +Allocate.AltezzaTabella + 40;
        NotAllocate.SaltoPagina = false;
        NotAllocate.Datasource = datiTab.table;

        NotAllocate.Colonne.Add(new Colonna("Descrizione", "", 170, TipoAllineamento.SINISTRA, false, 8, false));
        

        if (ModelloPortafoglio)
        {
            NotAllocate.Colonne.Add(new Colonna("Controvalore", "", 74, TipoAllineamento.DESTRA, false, 8, false));
            NotAllocate.Colonne.Add(new Colonna("Rischio", "", 48, TipoAllineamento.DESTRA, false, 8, false));
            NotAllocate.Colonne.Add(new Colonna("Copertura", "", 58, TipoAllineamento.DESTRA, false, 8, false));

        }
        else
        {
            NotAllocate.Colonne.Add(new Colonna("Controvalore", "", 100, TipoAllineamento.DESTRA, false, 8, false));
            NotAllocate.Colonne.Add(new Colonna("Rischio", "", 80, TipoAllineamento.DESTRA, false, 8, false));

        }

        if (DataSet.Tables["RisorseNonAllocate"].Rows.Count > 0)
            NotAllocate.Draw(datiTab, doc, false);


//***************************************************************

        datiTab = new DatiTabella();

        datiTab.table = DataSet.Tables["RisorseFinanziarie"];

        Tabella Risorse = new Tabella();

        if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
            Risorse.HeaderFont = 8;

        Risorse.X = doc.getMargineLeft();
        Risorse.Y =doc.getLastPos()+ Piramide.AltezzaTabella +Allocate.AltezzaTabella +NotAllocate.AltezzaTabella + 40;
        Risorse.SaltoPagina = false;
        Risorse.Datasource = datiTab.table;

        Risorse.Colonne.Add(new Colonna("Descrizione", "", 170, TipoAllineamento.SINISTRA, false, 8, true));
        

        if (ModelloPortafoglio)
        {
            Risorse.Colonne.Add(new Colonna("Controvalore", "", 74, TipoAllineamento.DESTRA, false, 8, true));
            Risorse.Colonne.Add(new Colonna("Rischio", "", 48, TipoAllineamento.DESTRA, false, 8, true));
            Risorse.Colonne.Add(new Colonna("Copertura", "", 58, TipoAllineamento.DESTRA, false, 8, true));

        }
        else
        {
            Risorse.Colonne.Add(new Colonna("Controvalore", "", 100, TipoAllineamento.DESTRA, false, 8, true));
            Risorse.Colonne.Add(new Colonna("Rischio", "", 80, TipoAllineamento.DESTRA, false, 8, true));

        }

        // Allocate and NonAllocate row counts cannot be negative, so the three branches reduce to
        // one rule. The table draws whenever PartiteViaggianti has rows or
        // TotalNegativeCurrentAccountValue is below zero. Example: counts 0 and 3, no
        // PartiteViaggianti rows, value -50 gives a draw through the second branch. Counts 2 and
        // 3, no rows, value 0 gives no draw.
        if ((DataSet.Tables["RisorseAllocate"].Rows.Count == 0 || DataSet.Tables["RisorseNonAllocate"].Rows.Count == 0)
            && DataSet.Tables["PartiteViaggianti"].Rows.Count > 0)
          Risorse.Draw(datiTab, doc, false);
        else
            if ((DataSet.Tables["RisorseAllocate"].Rows.Count == 0 || DataSet.Tables["RisorseNonAllocate"].Rows.Count == 0)
           && dataThread.TotalNegativeCurrentAccountValue < 0)
            Risorse.Draw(datiTab, doc, false);
        else
            if ((DataSet.Tables["RisorseAllocate"].Rows.Count > 0 && DataSet.Tables["RisorseNonAllocate"].Rows.Count > 0
                && DataSet.Tables["PartiteViaggianti"].Rows.Count > 0) || (DataSet.Tables["RisorseAllocate"].Rows.Count > 0 && DataSet.Tables["RisorseNonAllocate"].Rows.Count > 0
                && dataThread.TotalNegativeCurrentAccountValue < 0))
                Risorse.Draw(datiTab, doc, false);

        //**************************************************************
        datiTab = new DatiTabella();

        datiTab.table = DataSet.Tables["ContoCorrente"];

        Tabella ContoCorrente = new Tabella();

        if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
            ContoCorrente.HeaderFont = 8;


        // The current-account table is configured and drawn only for a negative total. Otherwise
        // the Tabella object stays unconfigured, yet its AltezzaTabella still goes into the Y of
        // the later tables.
        if (dataThread.TotalNegativeCurrentAccountValue < 0)
        {
            ContoCorrente.X = doc.getMargineLeft();
            ContoCorrente.Y =doc.getLastPos()+ Piramide.AltezzaTabella +Allocate.AltezzaTabella +NotAllocate.AltezzaTabella + Risorse.AltezzaTabella + 40;
            ContoCorrente.SaltoPagina = false;
            ContoCorrente.Datasource = datiTab.table;

            ContoCorrente.Colonne.Add(new Colonna("Descrizione", "", 170, TipoAllineamento.SINISTRA, false, 8, false));
            

            if (ModelloPortafoglio)
            {
                ContoCorrente.Colonne.Add(new Colonna("Controvalore", "", 74, TipoAllineamento.DESTRA, false, 8, false));
                ContoCorrente.Colonne.Add(new Colonna("Rischio", "", 48, TipoAllineamento.DESTRA, false, 8, false));
                ContoCorrente.Colonne.Add(new Colonna("Copertura", "", 58, TipoAllineamento.DESTRA, false, 8, false));

            }
            else
            {
                ContoCorrente.Colonne.Add(new Colonna("Controvalore", "", 100, TipoAllineamento.DESTRA, false, 8, false));
                ContoCorrente.Colonne.Add(new Colonna("Rischio", "", 80, TipoAllineamento.DESTRA, false, 8, false));
            }

            ContoCorrente.Draw(datiTab, doc, false);
        }
        //*******************************************************
       

        datiTab = new DatiTabella();

        datiTab.table = DataSet.Tables["PartiteViaggianti"];

        Tabella Viaggianti = new Tabella();

        if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
            Viaggianti.HeaderFont = 8;


        // In-transit items appear only when PartiteViaggianti has rows.
        if (datiTab.table.Rows.Count > 0)
        {
            Viaggianti.X = doc.getMargineLeft();
            Viaggianti.Y =doc.getLastPos()+ Piramide.AltezzaTabella +Allocate.AltezzaTabella +NotAllocate.AltezzaTabella + Risorse.AltezzaTabella + ContoCorrente.AltezzaTabella+ 40;
            Viaggianti.SaltoPagina = false;
            Viaggianti.Datasource = datiTab.table;

            Viaggianti.Colonne.Add(new Colonna("Descrizione", "", 170, TipoAllineamento.SINISTRA, false, 8, false));

            // This table has no Rischio or Copertura column, only Descrizione and Controvalore:
            // 244 points wide with the model layout, 270 without.
            if (ModelloPortafoglio)
                Viaggianti.Colonne.Add(new Colonna("Controvalore", "", 74, TipoAllineamento.DESTRA, false, 8, false));
            else
                Viaggianti.Colonne.Add(new Colonna("Controvalore", "", 100, TipoAllineamento.DESTRA, false, 8, false));

            
          
            Viaggianti.Draw(datiTab, doc, false);
          
        }



        //**************************************************************
        datiTab = new DatiTabella();

        datiTab.table = DataSet.Tables["TotalePatrimonio"];

        Tabella Totale = new Tabella();

        if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
            Totale.HeaderFont = 8;

        Totale.X = doc.getMargineLeft();
        // Sums the heights of all six earlier tables, so the total lands beneath whichever of them
        // were drawn.
        Totale.Y =doc.getLastPos() + Piramide.AltezzaTabella +Allocate.AltezzaTabella +NotAllocate.AltezzaTabella + Risorse.AltezzaTabella + ContoCorrente.AltezzaTabella + Viaggianti.AltezzaTabella + 40;
        Totale.SaltoPagina = false;
        Totale.Datasource = datiTab.table;

        // Totale is the only table that passes true as the fifth Colonna argument, in every
        // column. It is also drawn without any row-count check.
        Totale.Colonne.Add(new Colonna("Descrizione", "", 170, TipoAllineamento.SINISTRA, true, 8, true));

        if (ModelloPortafoglio)
        {
            Totale.Colonne.Add(new Colonna("Controvalore", "", 74, TipoAllineamento.DESTRA, true, 8, true));
            Totale.Colonne.Add(new Colonna("Rischio", "", 48, TipoAllineamento.DESTRA, true, 8, true));
            Totale.Colonne.Add(new Colonna("Copertura", "", 58, TipoAllineamento.DESTRA, true, 8, true));

        }
        else
        {
            Totale.Colonne.Add(new Colonna("Controvalore", "", 100, TipoAllineamento.DESTRA, true, 8, true));
            Totale.Colonne.Add(new Colonna("Rischio", "", 80, TipoAllineamento.DESTRA, true, 8, true));
        }

        Totale.Draw(datiTab, doc, false);

        // Sets the running position to 300 whatever height the section took. Whatever follows
        // reads this value from getLastPos, not a position measured from these tables.
        doc.setLastPos(300);
     }
}
