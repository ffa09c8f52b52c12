/*
 * Lays out one report section as six stacked tables, then draws a rounded rectangle and arrow
 * images over them and an optional footnote. writeSezione reads every table from a DataSetS80BIS.
 * It takes the phases to show from the first row of VaRMassimoProfiloFinanziario, so all six
 * tables get the same phase columns at the same widths and line up vertically. Each table's Y is
 * the current document position plus the heights of the tables already drawn, so the draws must
 * happen in this order. The phase count stored in that row decides how many arrows are placed.
 */
using System;
using PDFGenerator.BusinessLayer;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer.DataSection;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF;
using PDFGenerator.BusinessLayer.Utils;
using System.Data;
using System.IO;
using System.Web;
using System.Reflection;

namespace PDFGenerator.Presentation.Section
{

	#region --------- Classe di presentazione ---------

    /// <summary>
    /// Section renderer called through ISezione; the text set on TestoIntroduttivo becomes the
    /// chapter header, and setTitolo only stores a title in a private field.
    /// </summary>
    internal class S80BIS:ISezione
    {
        private string _testointroduttivo;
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

        public void setTitolo(string label)
        {
            Titolo = label;
        }

        private string Titolo = String.Empty;


        public S80BIS()
        {
        }
      
        /// <summary>
        /// Draws the section at the document's current position. VaRMassimoProfiloFinanziario must
        /// have at least one row, because its first row is read by index. The method also reads the
        /// VaR, Copertura, RiskClassMax and RiskClass tables of the same dataset. The NumeroFasi
        /// column and the first VaR description are changed on the dataset itself.
        /// </summary>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;
            DatiTabella dati ;
            DataSetS80BIS ds = (DataSetS80BIS)dataThread.Data.DatiSezione;

            //per mappare il contenuto del testo in un parametro da stampare nel report
            //il nome del parametro deve iniziare con la label del testo che è associato alla sezione o con una determinata chiave 
            //e poi possiamo specificare l'array dove sono presenti i dati da porre nel testo e viene passata la lista dei valori del datatable
            string bottomlabel = SimpleTextGenerator.ProduceText(this, "S80BisBottomLbl", dataThread, null);

            // ProduceText may return null. Each asterisk in the text is widened to (*) so the
            // footnote matches the marker appended to the VaR description further down.
            if (bottomlabel != null)
                bottomlabel = bottomlabel.Replace("*", "(*)");

            //Generazione immagine "Profilo Finanziario MAX periodo ottimo"  formata da tre tabelle

            dati = new DatiTabella();
            dati.table = ds.Tables["VaRMassimoProfiloFinanziario"];

            // The phase count is read from the first row before the NumeroFasi column is dropped.
            // The removal changes the dataset's own table, so any code reading that table
            // afterwards will not find the column. The count later picks two or three arrows; any
            // other value draws none.
            int numFasi = Convert.ToInt32(dati.table.Rows[0]["NumeroFasi"]);
            dati.table.Columns.Remove("NumeroFasi");

            string fase1Caption = dati.table.Columns["Fase1"].Caption;
            string fase2Caption = dati.table.Columns["Fase2"].Caption;
            string fase3Caption = dati.table.Columns["Fase3"].Caption;

            //queste pos saranno calcolate da una tabella temporanea e non alterano quella passata
            //per il draw della tabella
            if (doc.checkMargin(130f))
            doc.addPage();

            doc.setLastPos(-40);
            doc.setChapterHeader(_testointroduttivo, 0, 520, 8);
               
            // dr keeps a reference to the first row of the unfiltered table, and every later phase
            // check in all six tables tests dr rather than the filtered copy.
            DataView dv = new DataView(dati.table);
            DataRow dr = dati.table.Rows[0];
            // ToTable builds a new table with the same columns holding only rows whose Fase1
            // equals 'xxx', so the dataset table is not altered. An empty row is then appended, so
            // the header strip always has at least one blank body row under its header.
            dv.RowFilter = "Fase1 = 'xxx'";
            dati.table = dv.ToTable();
            dati.table.Rows.Add(dati.table.NewRow());

            // The first table is the header strip that shows the phase column captions above the
            // blank row.
            Tabella tabella = new Tabella();
            tabella.X = doc.getMargineLeft();
            tabella.Y = doc.getLastPos();
            // Only the header strip gets an explicit cell height of 30; the five tables below set
            // none here.
            tabella.AltezzaCella = 30;
            tabella.SaltoPagina = false;
            tabella.Datasource = dati.table;
            tabella.Header = true;
            tabella.HeaderFont = 8;

            // 512 is the full width shared by all columns. Each phase shown subtracts its fixed
            // width, and Descrizione gets what is left. With all three phases: 512 - 130 - 150 -
            // 130 = 102. With only Fase1 and Fase2: 512 - 130 - 150 = 232.
            int restoDataDesc = 512;
            const int fase1Width = 130;
            const int fase2Width = 150;
            const int fase3Width = 130;
            // faseWidth ends as the width of the last phase column added, in the table's column
            // order, and later positions the rectangle. It stays 0 if no phase is shown.
            int faseWidth =0;

            foreach (DataColumn column in tabella.Datasource.Columns)
            {
                // A phase column is added only when its value in the first data row is not empty.
                // Column names are lowered before comparing, so the match ignores case.
                if (column.ColumnName.ToLower() == "fase1" &&
                        dr["fase1"].ToString() != string.Empty)
                {
                    restoDataDesc = restoDataDesc - fase1Width;
                    faseWidth = fase1Width;
                    tabella.Colonne.Add(new Colonna(column.ColumnName, column.Caption, fase1Width,
                        TipoAllineamento.DESTRA, false, 8, false));
                }
                if (column.ColumnName.ToLower() == "fase2" &&
                        dr["fase2"].ToString() != string.Empty)
                {
                    restoDataDesc = restoDataDesc - fase2Width;
                    faseWidth = fase2Width; 
                    tabella.Colonne.Add(new Colonna(column.ColumnName, column.Caption, fase2Width,
                        TipoAllineamento.DESTRA, false, 8, false));
                }
                if (column.ColumnName.ToLower() == "fase3" &&
                        dr["fase3"].ToString() != string.Empty)
                {
                    restoDataDesc = restoDataDesc - fase3Width;
                    faseWidth = fase3Width;
                    tabella.Colonne.Add(new Colonna(column.ColumnName, column.Caption, fase3Width,
                        TipoAllineamento.DESTRA, false, 8, false));
                }
            }

            // Descrizione is inserted at index 0 after the loop, because its width is only known
            // once all phase widths have been subtracted.
            tabella.Colonne.Insert(0, new Colonna("Descrizione", "", restoDataDesc, TipoAllineamento.SINISTRA, false, 8, false));
                
            tabella.Draw(dati, doc, false);

                

        // DA QUI CREO LA TABELLA CONTENENTE LE IMMAGINI
            //Dati per l'immagine 1

            dati = new DatiTabella();
            // The second table uses the same VaRMassimoProfiloFinanziario table, now without
            // NumeroFasi, and shows its rows.
            dati.table = ds.Tables["VaRMassimoProfiloFinanziario"];

            Tabella tabella1 = new Tabella();
            tabella1.X = doc.getMargineLeft();
            // Tables are stacked by adding the heights of every table drawn before this one to the
            // current document position.
            tabella1.Y = doc.getLastPos() + tabella.AltezzaTabella;
            tabella1.SaltoPagina = false;
            tabella1.Datasource = dati.table;

            restoDataDesc = 512;

            // The loop still walks the header strip's columns and tests dr, so this table shows
            // the same phases as the header. Each phase is split into a value column 25 narrower
            // plus a 25-wide image column, e.g. 130 becomes 105 + 25. The width per phase
            // therefore matches the header strip.
            foreach (DataColumn column in tabella.Datasource.Columns)
            {
                if (column.ColumnName.ToLower() == "fase1" &&
                        dr["fase1"].ToString() != string.Empty)
                {
                    restoDataDesc = restoDataDesc - fase1Width;
                    faseWidth = fase1Width;
                    tabella1.Colonne.Add(new Colonna(column.ColumnName, column.Caption, fase1Width - 25,
                        TipoAllineamento.DESTRA, true, 8, false));
                    tabella1.Colonne.Add(new Colonna("IMAGE_Fase1", String.Empty, 25,
                        TipoAllineamento.DESTRA, false, 8, false, TipoColonna.IMMAGINE));
                }
                if (column.ColumnName.ToLower() == "fase2" &&
                        dr["fase2"].ToString() != string.Empty)
                {
                    restoDataDesc = restoDataDesc - fase2Width;
                    faseWidth = fase2Width;
                    tabella1.Colonne.Add(new Colonna(column.ColumnName, column.Caption, fase2Width - 25,
                        TipoAllineamento.DESTRA, true, 8, false));
                    tabella1.Colonne.Add(new Colonna("IMAGE_Fase2", String.Empty, 25,
                        TipoAllineamento.DESTRA, false, 8, false, TipoColonna.IMMAGINE));
                }
                if (column.ColumnName.ToLower() == "fase3" &&
                        dr["fase3"].ToString() != string.Empty)
                {
                    restoDataDesc = restoDataDesc - fase3Width;
                    faseWidth = fase3Width;
                    tabella1.Colonne.Add(new Colonna(column.ColumnName, column.Caption, fase3Width - 25,
                        TipoAllineamento.DESTRA, true, 8, false));
                    tabella1.Colonne.Add(new Colonna("IMAGE_Fase3", String.Empty, 25,
                        TipoAllineamento.DESTRA, false, 8, false, TipoColonna.IMMAGINE));
                }
            }

            // Descrizione gets the same remaining width as in the header strip, because phase
            // widths are subtracted in full even though each value column is 25 narrower.
            tabella1.Colonne.Insert(0, new Colonna("Descrizione", "", restoDataDesc, TipoAllineamento.SINISTRA, true, 8, false));

            tabella1.Draw(dati, doc, false);


            //Dati per l'immagine 2

            dati = new DatiTabella();
            dati.table = ds.Tables["VaR"];

            //aggiunto un carattere in * al testo della label=(*) perchè bisogna aggiungerlo alla descrizione= descrizione*, nelle tabelle precedenti viene aggiunto al titolo
            if (!string.IsNullOrEmpty(bottomlabel) && ds.Tables["VaR"].Rows.Count > 0)
            {
                // Only the first VaR row gets the marker, and the change is written into the
                // dataset row, not into a copy.
                DataRow drvello = ds.Tables["VaR"].Rows[0];
                drvello["Descrizione"] =  drvello["Descrizione"] +  "*";
            }


            Tabella tabella2 = new Tabella();
            tabella2.X = doc.getMargineLeft();
            tabella2.Y = doc.getLastPos() + tabella.AltezzaTabella + tabella1.AltezzaTabella;
            tabella2.SaltoPagina = false;
            tabella2.Datasource = dati.table;

            restoDataDesc = 512;

            foreach (DataColumn column in tabella.Datasource.Columns)
            {
                if (column.ColumnName.ToLower() == "fase1" &&
                        dr["fase1"].ToString() != string.Empty)
                {
                    restoDataDesc = restoDataDesc - fase1Width;
                    faseWidth = fase1Width;
                    tabella2.Colonne.Add(new Colonna(column.ColumnName, column.Caption, fase1Width - 25,
                        TipoAllineamento.DESTRA, true, 8, true));
                    tabella2.Colonne.Add(new Colonna("IMAGE_Fase1", String.Empty, 25,
                        TipoAllineamento.DESTRA, true, 8, true, TipoColonna.IMMAGINE));
                }
                if (column.ColumnName.ToLower() == "fase2" &&
                        dr["fase2"].ToString() != string.Empty)
                {
                    restoDataDesc = restoDataDesc - fase2Width;
                    faseWidth = fase2Width;

                    tabella2.Colonne.Add(new Colonna(column.ColumnName, column.Caption, fase2Width - 25,
                        TipoAllineamento.DESTRA, true, 8, true));
                    tabella2.Colonne.Add(new Colonna("IMAGE_Fase2", String.Empty, 25,
                        TipoAllineamento.DESTRA, true, 8, true, TipoColonna.IMMAGINE));
                }
                if (column.ColumnName.ToLower() == "fase3" &&
                        dr["fase3"].ToString() != string.Empty)
                {
                    restoDataDesc = restoDataDesc - fase3Width;
                    faseWidth = fase3Width;
                    tabella2.Colonne.Add(new Colonna(column.ColumnName, column.Caption, fase3Width - 25,
                        TipoAllineamento.DESTRA, true, 8, true));
                    tabella2.Colonne.Add(new Colonna("IMAGE_Fase3", String.Empty, 25,
                        TipoAllineamento.DESTRA, true, 8, true, TipoColonna.IMMAGINE));
                }
            }

            tabella2.Colonne.Insert(0, new Colonna("Descrizione", "", restoDataDesc, TipoAllineamento.SINISTRA, true, 8, true));

            tabella2.Draw(dati, doc, false);


            // Dati per l'immagine 3

            dati = new DatiTabella();
            // Copertura may have no rows; the rectangle height computed below leaves this table's
            // height out in that case.
            dati.table = ds.Tables["Copertura"];

            Tabella tabella3 = new Tabella();
            tabella3.X = doc.getMargineLeft();
            tabella3.Y = doc.getLastPos() + tabella.AltezzaTabella + tabella1.AltezzaTabella + tabella2.AltezzaTabella;
            tabella3.SaltoPagina = false;
            tabella3.Datasource = dati.table;

            restoDataDesc = 512;

            foreach (DataColumn column in tabella.Datasource.Columns)
            {
                if (column.ColumnName.ToLower() == "fase1" &&
                        dr["fase1"].ToString() != string.Empty)
                {
                    restoDataDesc = restoDataDesc - fase1Width;
                    faseWidth = fase1Width;
                    tabella3.Colonne.Add(new Colonna(column.ColumnName, column.Caption, fase1Width - 25,
                        TipoAllineamento.DESTRA, false, 8, false));
                    tabella3.Colonne.Add(new Colonna("IMAGE_Fase1", String.Empty, 25,
                        TipoAllineamento.DESTRA, false, 8, false, TipoColonna.IMMAGINE));
                }
                if (column.ColumnName.ToLower() == "fase2" &&
                        dr["fase2"].ToString() != string.Empty)
                {
                    restoDataDesc = restoDataDesc - fase2Width;
                    faseWidth = fase2Width;
                    tabella3.Colonne.Add(new Colonna(column.ColumnName, column.Caption, fase2Width - 25,
                        TipoAllineamento.DESTRA, false, 8, false));
                    tabella3.Colonne.Add(new Colonna("IMAGE_Fase2", String.Empty, 25,
                        TipoAllineamento.DESTRA, false, 8, false, TipoColonna.IMMAGINE));
                }
                if (column.ColumnName.ToLower() == "fase3" &&
                        dr["fase3"].ToString() != string.Empty)
                {
                    restoDataDesc = restoDataDesc - fase3Width;
                    faseWidth = fase3Width;
                    tabella3.Colonne.Add(new Colonna(column.ColumnName, column.Caption, fase3Width - 25,
                        TipoAllineamento.DESTRA, false, 8, false));
                    tabella3.Colonne.Add(new Colonna("IMAGE_Fase3", String.Empty, 25,
                        TipoAllineamento.DESTRA, false, 8, false, TipoColonna.IMMAGINE));
                }
            }

            tabella3.Colonne.Insert(0, new Colonna("Descrizione", "", restoDataDesc, TipoAllineamento.SINISTRA, false, 8, false));

            tabella3.Draw(dati, doc, false);

            // Dati per l'immagine 4

            dati = new DatiTabella();
            dati.table = ds.Tables["RiskClassMax"];

            Tabella tabella4 = new Tabella();
            tabella4.X = doc.getMargineLeft();
            tabella4.Y = doc.getLastPos() + tabella.AltezzaTabella + tabella1.AltezzaTabella + tabella2.AltezzaTabella + tabella3.AltezzaTabella;
            tabella4.SaltoPagina = false;
            tabella4.Datasource = dati.table;

            restoDataDesc = 512;

            foreach (DataColumn column in tabella.Datasource.Columns)
            {
                if (column.ColumnName.ToLower() == "fase1" &&
                        dr["fase1"].ToString() != string.Empty)
                {
                    restoDataDesc = restoDataDesc - fase1Width;
                    faseWidth = fase1Width;
                    tabella4.Colonne.Add(new Colonna(column.ColumnName, column.Caption, fase1Width - 25,
                        TipoAllineamento.DESTRA, true, 8, false));
                    tabella4.Colonne.Add(new Colonna("IMAGE_Fase1", String.Empty, 25,
                        TipoAllineamento.DESTRA, true, 8, false, TipoColonna.IMMAGINE));
                }
                if (column.ColumnName.ToLower() == "fase2" &&
                        dr["fase2"].ToString() != string.Empty)
                {
                    restoDataDesc = restoDataDesc - fase2Width;
                    faseWidth = fase2Width;
                    tabella4.Colonne.Add(new Colonna(column.ColumnName, column.Caption, fase2Width - 25,
                        TipoAllineamento.DESTRA, true, 8, false));
                    tabella4.Colonne.Add(new Colonna("IMAGE_Fase2", String.Empty, 25,
                        TipoAllineamento.DESTRA, true, 8, false, TipoColonna.IMMAGINE));
                }
                if (column.ColumnName.ToLower() == "fase3" &&
                        dr["fase3"].ToString() != string.Empty)
                {
                    restoDataDesc = restoDataDesc - fase3Width;
                    faseWidth = fase3Width;
                    tabella4.Colonne.Add(new Colonna(column.ColumnName, column.Caption, fase3Width - 25,
                        TipoAllineamento.DESTRA, true, 8, false));
                    tabella4.Colonne.Add(new Colonna("IMAGE_Fase3", String.Empty, 25,
                        TipoAllineamento.DESTRA, true, 8, false, TipoColonna.IMMAGINE));
                }
            }

            tabella4.Colonne.Insert(0, new Colonna("Descrizione", "", restoDataDesc, TipoAllineamento.SINISTRA, true, 8, false));

            tabella4.Draw(dati, doc, false);

            // Dati per l'immagine 5

            dati = new DatiTabella();
            dati.table = ds.Tables["RiskClass"];

            Tabella tabella5 = new Tabella();
            tabella5.X = doc.getMargineLeft();
            tabella5.Y = doc.getLastPos() + tabella.AltezzaTabella + tabella1.AltezzaTabella + tabella2.AltezzaTabella + tabella3.AltezzaTabella + tabella4.AltezzaTabella;
            tabella5.SaltoPagina = false;
            tabella5.Datasource = dati.table;
           
            restoDataDesc = 512;

            foreach (DataColumn column in tabella.Datasource.Columns)
            {
                if (column.ColumnName.ToLower() == "fase1" &&
                        dr["fase1"].ToString() != string.Empty)
                {
                    restoDataDesc = restoDataDesc - fase1Width;
                    faseWidth = fase1Width;
                    tabella5.Colonne.Add(new Colonna(column.ColumnName, column.Caption, fase1Width - 25,
                        TipoAllineamento.DESTRA, true, 8, true));
                    tabella5.Colonne.Add(new Colonna("IMAGE_Fase1", String.Empty, 25,
                        TipoAllineamento.DESTRA, false, 8, true, TipoColonna.IMMAGINE));
                }
                if (column.ColumnName.ToLower() == "fase2" &&
                        dr["fase2"].ToString() != string.Empty)
                {
                    restoDataDesc = restoDataDesc - fase2Width;
                    faseWidth = fase2Width;
                    tabella5.Colonne.Add(new Colonna(column.ColumnName, column.Caption, fase2Width - 25,
                        TipoAllineamento.DESTRA, true, 8, true));
                    tabella5.Colonne.Add(new Colonna("IMAGE_Fase2", String.Empty, 25,
                        TipoAllineamento.DESTRA, false, 8, true, TipoColonna.IMMAGINE));
                }
                if (column.ColumnName.ToLower() == "fase3" &&
                        dr["fase3"].ToString() != string.Empty)
                {
                    restoDataDesc = restoDataDesc - fase3Width;
                    faseWidth = fase3Width;
                    tabella5.Colonne.Add(new Colonna(column.ColumnName, column.Caption, fase3Width - 25,
                        TipoAllineamento.DESTRA, true, 8, true));
                    tabella5.Colonne.Add(new Colonna("IMAGE_Fase3", String.Empty, 25,
                        TipoAllineamento.DESTRA, false, 8, true, TipoColonna.IMMAGINE));
                }
            }

            tabella5.Colonne.Insert(0, new Colonna("Descrizione", "", restoDataDesc, TipoAllineamento.SINISTRA, true, 8, true));

            tabella5.Draw(dati, doc, false);

            //Calcolo spazio e disegno rect e eventuali immagini frecce

            ceTe.DynamicPDF.Page pagina = doc.getCurrentPage();
           
            // The rectangle's x is 528 minus the last phase width plus half of it, with the half
            // taken by integer division. With Fase3 last at 130: 528 - 130 + 65 = 463. With Fase2
            // last at 150: 528 - 150 + 75 = 453.
            float x = 528 - faseWidth + faseWidth / 2;

            Rectangle rect;

                // The rectangle is 95 wide and starts 10 above the header strip. Its height is the
                // summed heights of the six tables less 30, with Copertura's table left out of the
                // sum when it has no rows.
                if (tabella3.Datasource.Rows.Count > 0)
                    rect = new Rectangle(x, tabella.Y - 10, 95, tabella.AltezzaTabella + tabella1.AltezzaTabella + tabella2.AltezzaTabella + tabella3.AltezzaTabella + tabella4.AltezzaTabella + tabella5.AltezzaTabella - 30);
                else
                    rect = new Rectangle(x, tabella.Y - 10, 95, tabella.AltezzaTabella + tabella1.AltezzaTabella + tabella2.AltezzaTabella + tabella4.AltezzaTabella + tabella5.AltezzaTabella - 30);

                rect.CornerRadius = 5;
                // The rectangle goes on the page that is current once all six tables have been
                // drawn, as do the arrows and the note.
                pagina.Elements.Add(rect);

                //Calcolo la posizione della freccia che varia a seconda del numero di fasi

                System.Reflection.Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
                // The arrow image is read from an embedded resource in this assembly whose name
                // comes from the FrecciaS80 app setting.
                System.IO.Stream file = thisExe.GetManifestResourceStream(GardaZa.Utilities.UtilityManager.getAppSetting("FrecciaS80"));

                // Two phases give one arrow at left margin + 395. Three phases give arrows at +
                // 245 and + 395. All arrows sit 10 above the header strip and are scaled by 0.57.
                switch (numFasi)
                {
                    case 2:
            
                        pagina.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(file, doc.getMargineLeft() + 395, tabella.Y - 10, 0.57f));
                        break;
                    case 3:

                        pagina.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(file, doc.getMargineLeft() + 245, tabella.Y - 10, 0.57f));
                        // A new resource stream is opened for the second arrow instead of reusing
                        // the one already handed to the first Image.
                        file = thisExe.GetManifestResourceStream(GardaZa.Utilities.UtilityManager.getAppSetting("FrecciaS80"));
                        pagina.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(file, doc.getMargineLeft() + 395, tabella.Y - 10, 0.57f));
                        break;
                }
            
            // STAMPA NOTA A PIE' DI PAGINA

            if (!string.IsNullOrEmpty(bottomlabel))
                {
                    //calcolo la sua posizione per scriverlo vicino alla tabella termometro
                    float posnota = tabella.AltezzaTabella + tabella1.AltezzaTabella + tabella2.AltezzaTabella + tabella3.AltezzaTabella +  tabella4.AltezzaTabella -5;

                    // posnota is the summed height of the first five tables minus 5. If that
                    // offset plus the header strip's Y, rounded up, passes 705, the note moves up
                    // 17. Example: Y 600.2 rounds to 601, and posnota 110 gives 711 > 705, so
                    // posnota becomes 93.
                    if (posnota + (int)Math.Ceiling(tabella.Y) > 705f)
                        posnota = posnota - 17f;

                    // The note is placed through the document position, then written as a label
                    // 510 wide and 70 high, in 6-point Verdana, fully justified.
                    doc.setLastPos(posnota);

                    pagina.Elements.Add(new ceTe.DynamicPDF.PageElements.Label(
                        bottomlabel,
                        doc.getMargineLeft(),
                        doc.getLastPos(),
                        510,
                        70,
                        Globals.OpenTypeFontVerdana,
                        6f,
                        ceTe.DynamicPDF.TextAlign.FullJustify));
            }

            // Leaves the position below the tables plus 20.
            doc.setLastPos(tabella.AltezzaTabella + tabella1.AltezzaTabella + tabella2.AltezzaTabella + tabella3.AltezzaTabella + tabella4.AltezzaTabella + 20);
        }
    }
	#endregion
}
