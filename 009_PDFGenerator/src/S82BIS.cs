using System;
using PDFGenerator;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.Presentation.Section.Tables;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;


/// <summary>
/// Descrizione di testo sintetica della struttura finanziaria
/// </summary>
public class S82BIS : ISezione
{
    /// <summary>
    /// Starts as an empty string, so setChapterHeader gets "" when TestoIntroduttivo is never set.
    /// </summary>
    String _testointroduttivo = "";
    public string TestoIntroduttivo
    {
        get { return _testointroduttivo; }
        set { _testointroduttivo = value; }
    }

    /// <summary>
    /// Scrive la sezione sul documento
    /// </summary>
    public void writeSezione(DataThread dataThread)
    {
        // Oggetto documento
        DocumentPDF documento = dataThread.DocumentPDF;

        // Oggetto per i dati di ogni tabella della sezione
        var datiTabella = new DatiTabella();

        // Init tabella con i dati estratti dal DB
        DataSetS82 dataS82 = dataThread.Data.DatiSezione as DataSetS82;

        // Controllo se ho abbastanza spazio, altrimenti vado a pagina nuova
        if (documento.checkMargin(datiTabella.GetRowDim() * 8))
            documento.addPage();

        // Init di una pagina su cui scrivere
        ImportedPage page = documento.getCurrentPage();

        // Seteggiamento top pagina
        documento.setSezTitolo(Titolo);
        documento.setChapterHeader(_testointroduttivo);
        documento.setHeaderSpace(25);




        // Creazione ed inizializzazione della tabella che ospiterà i dati
        datiTabella.table = dataS82.Tables["Header"];

        // Creazione ed inizializzazione della tabella che ospiterà i dati
        var tabella = new Tabella(documento.getMargineLeft(),
                          documento.getLastPos());

        // Init di tutte le proprietà della tabella
        tabella.Header = false;
        tabella.Datasource = datiTabella.table;
        tabella.DimensioneLinea = 1;

        // Aggiunta delle colonne alla tabella
        tabella.Colonne.Add(new Colonna("Descrizione", "", 285, TipoAllineamento.SINISTRA, true, 10, true));

        // Scrivo tutti i dati sulla pagina
        tabella.Draw(datiTabella, documento, false);



        
        // Info bar
        datiTabella = new DatiTabella();
        datiTabella.table = dataS82.Tables["DatiSintetici_Dettaglio"];

        // Y is the last position plus the header table's height, so both tables are stacked from
        // the same base position.
        var tabella1Dati = new Tabella(documento.getMargineLeft(),
                          documento.getLastPos() + tabella.AltezzaTabella);

        // Init di alcune proprietà della tabella
        tabella1Dati.Header = false;
        tabella1Dati.Datasource = datiTabella.table;
        tabella1Dati.DimensioneLinea = 1;

        // Aggiunta delle colonne alla tabella
        tabella1Dati.Colonne.Add(new Colonna("Descrizione", "", 175, TipoAllineamento.SINISTRA, true, 8, false));
        tabella1Dati.Colonne.Add(new Colonna("Valore", "", 110, TipoAllineamento.DESTRA, true, 8, false));
        tabella1Dati.Draw(datiTabella, documento, false);



        // Slider
        Slider slider = new Slider();
        slider.DatiTabella = datiTabella;
        slider.DocumentPDF = documento;
        slider.PositionX = (int)documento.getMargineLeft() + 120;
        // The marker sits 0.38 of a row below the last position. The int cast drops the fraction.
        slider.PositionY = (int)(documento.getLastPos() + datiTabella.GetRowDim() * 0.38f);

        // DatiSintetici_Dettaglio needs a second row with a string in Valore, or the index or the
        // cast throws. Everything from the last '%' on is removed, so "7,25%" becomes "7,25".
        string print = (string)datiTabella.table.Rows[1]["Valore"];
        if (print.Contains("%"))
            print = print.Remove(print.LastIndexOf('%'));

        // "n.c." is matched after trimming and lower-casing, and draws the bar with no marker.
        // Other non-numeric text makes Convert.ToDecimal throw. Parsing follows the current
        // culture.
        if (print.Trim().ToLower() == "n.c.")
            slider.DrawNoMarcatore();
        else
            slider.Draw(Convert.ToDecimal(print));


        // Copertura
        datiTabella = new DatiTabella();
        datiTabella.table = dataS82.Tables["DT_Copertura"];

        // Sits below the first two tables with a 5-point gap: last position + header height + data
        // height + 5.
        var tabella2Dati = new Tabella(documento.getMargineLeft(),
                          documento.getLastPos() + tabella.AltezzaTabella + tabella1Dati.AltezzaTabella + 5);

        // Init di alcune proprietà della tabella
        tabella2Dati.Header = false;
        tabella2Dati.Datasource = datiTabella.table;
        tabella2Dati.DimensioneLinea = 1;

        // Aggiunta delle colonne alla tabella
        tabella2Dati.Colonne.Add(new Colonna("Descrizione", "", 175, TipoAllineamento.SINISTRA, false, 8, false));
        tabella2Dati.Colonne.Add(new Colonna("Valore", "", 110, TipoAllineamento.DESTRA, false, 8, false));

        // The thin divider 40 points above is drawn only when the coverage table has rows.
        if (tabella2Dati.Datasource.Rows.Count > 0)
        {
            // Dividere le sezioni
            page.Elements.Add(new Line(
                    tabella2Dati.X - 5, tabella2Dati.Y - 40,
                    tabella2Dati.X + 290, tabella2Dati.Y - 40,
                    1f, new RgbColor(232, 236, 237)));
        }
            
        tabella2Dati.Draw(datiTabella, documento, false);

        // The 4-point divider goes 15 above the table when it has rows, or 40 above otherwise. The
        // X-5 to X+290 span runs 5 points past each side of the 285 points of columns.
        if (tabella2Dati.Datasource.Rows.Count > 0)
            page.Elements.Add(new Line(
                    tabella2Dati.X - 5, tabella2Dati.Y - 15,
                    tabella2Dati.X + 290, tabella2Dati.Y - 15,
                    4f, new RgbColor(232, 236, 237)));
        else
            page.Elements.Add(new Line(
                    tabella2Dati.X - 5, tabella2Dati.Y - 40,
                    tabella2Dati.X + 290, tabella2Dati.Y - 40,
                    4f, new RgbColor(232, 236, 237)));



        // Info bar
        datiTabella = new DatiTabella();
        datiTabella.table = dataS82.Tables["DT_TabellaBassa"];

        Tabella tabella3Dati;

        // With coverage rows, the lower table starts 30 below the coverage table's Y. With none,
        // it reuses that Y.
        if (tabella2Dati.Datasource.Rows.Count > 0)
            tabella3Dati = new Tabella(documento.getMargineLeft(),
                              tabella2Dati.Y + 30);
        else
            tabella3Dati = new Tabella(documento.getMargineLeft(),
                              tabella2Dati.Y);

        // Init di alcune proprietà della tabella
        tabella3Dati.Header = false;
        // SaltoPagina is off for both lower tables, including the time-horizon one further down.
        tabella3Dati.SaltoPagina = false;
        tabella3Dati.Datasource = datiTabella.table;
        tabella3Dati.DimensioneLinea = 1;

        // Aggiunta delle colonne alla tabella
        tabella3Dati.Colonne.Add(new Colonna("Descrizione", "", 175, TipoAllineamento.SINISTRA, false, 8, false));
        tabella3Dati.Colonne.Add(new Colonna("Valore", "", 110, TipoAllineamento.DESTRA, false, 8, false));
        tabella3Dati.Draw(datiTabella, documento, false);


        // Scrivo il titolo temporale
        datiTabella = new DatiTabella();
        // The time-horizon heading is placed 50 points below the lower table's Y.
        datiTabella.table = dataS82.Tables["HeaderTemporale"];

        // Creazione ed inizializzazione della tabella che ospiterà i dati
        var tabellaTemporale = new Tabella(documento.getMargineLeft(),
                          tabella3Dati.Y + 50);

        // Init di alcune proprietà della tabella
        tabellaTemporale.Header = false;
        tabellaTemporale.Datasource = datiTabella.table;
        tabellaTemporale.DimensioneLinea = 1;

        // Aggiunta delle colonne alla tabella
        tabellaTemporale.Colonne.Add(new Colonna("Descrizione", "", 285, TipoAllineamento.SINISTRA, true, 10, true));

        // Scrivo tutti i dati sulla pagina
        tabellaTemporale.Draw(datiTabella, documento, false);
        


        datiTabella = new DatiTabella();
        datiTabella.table = dataS82.Tables["DT_OrizTemporale"];

        // Placed directly under the heading at heading Y + heading height, with no gap.
        var tabella4Dati = new Tabella(documento.getMargineLeft(),
                          tabellaTemporale.Y + tabellaTemporale.AltezzaTabella);
        tabella4Dati.SaltoPagina = false;

        // Init di alcune proprietà della tabella
        tabella4Dati.Header = false;
        tabella4Dati.Datasource = datiTabella.table;
        tabella4Dati.DimensioneLinea = 1;

        // Aggiunta delle colonne alla tabella
        tabella4Dati.Colonne.Add(new Colonna("Descrizione", "", 175, TipoAllineamento.SINISTRA, false, 8, false));
        tabella4Dati.Colonne.Add(new Colonna("Valore", "", 110, TipoAllineamento.DESTRA, false, 8, false));
        tabella4Dati.Draw(datiTabella, documento, false);

        // The closing 2-point line goes under the time-horizon table. The lower table above gets
        // no closing line in this variant.
        page.Elements.Add(new Line(
                tabella4Dati.X - 5, tabella4Dati.Y + 5,
                tabella4Dati.X + 290, tabella4Dati.Y + 5,
                2f, new RgbColor(232, 236, 237)));
                



        // Aggiorno la posizione attuale del cursore sulla pagina
        documento.setLastPos(200);

        // Writes "S82", the same marker S82 records, so later code cannot tell which of the two
        // variants printed last.
        dataThread.UltimaSezioneStampata = "S82";
    }

    /// <summary>
    /// Set titolo
    /// </summary>
    String Titolo = " ";
    public void setTitolo(String label)
    {
        Titolo = label;
    }
}
