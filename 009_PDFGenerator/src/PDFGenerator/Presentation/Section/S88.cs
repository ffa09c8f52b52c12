/*
 * Draws a detail table from DataSetS88 and, 25 units below it, a two-column totals table, then
 * moves the document position past both. A page is added first if too little space remains.
 * StampaAreaProgetto chooses between two column layouts, and both fill 512 units of width.
 */
using PDFGenerator.BusinessLayer;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer.DataSection;

namespace PDFGenerator.Presentation.Section
{
	#region --------- Classe di presentazione ---------

    internal class S88:ISezione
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

        private bool _stampaAreaProgetto;
        public bool StampaAreaProgetto
        {
            get
            {
                return _stampaAreaProgetto;
            }
            set
            {
                _stampaAreaProgetto = value;
            }
        }


        /// <summary>
        /// Reads the DatiTabella and Totale tables from the dataset. The title stored by setTitolo
        /// is printed before the chapter header, and both tables start at the left margin.
        /// </summary>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;
            DatiTabella dati = new DatiTabella();
            
            DataSetS88 ds = (DataSetS88)dataThread.Data.DatiSezione;

            dati.table = ds.Tables["DatiTabella"];

            int HeaderFont = 7;
            int font = 8;

            // A new page is started when checkMargin reports that three times the row size from
            // DatiTabella does not fit.
            if (doc.checkMargin(dati.GetRowDim() * 3))
                        doc.addPage();

            doc.setSezTitolo(Titolo);

            doc.setChapterHeader(_testointroduttivo,0,520,8);
            Tabella tabella = new Tabella(doc.getMargineLeft(), doc.getLastPos());
            tabella.HeaderFont = 8;
            tabella.Header = true;
            tabella.Datasource = dati.table;

            // se è prevista la colonna AreaProgetto e se non sono state effettuate esplicitamente delle selezioni
            // se non sono state effettuate selezioni (cioè è stata scelta la voce tutti nel flusso) verrà stampata la colonna area/progetto
            // al di là dell'assegnazione dell'Asset iniziale
            
            if (_stampaAreaProgetto)
            {
                    // With AreaProgetto the widths are 60 + 90 + 5 + 187 + 90 + 80 = 512.
                    tabella.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.", 60, TipoAllineamento.SINISTRA, false, HeaderFont,false));
                    tabella.Colonne.Add(new Colonna("Contratto", "Contratto/<BR>Dossier", 90, TipoAllineamento.SINISTRA, false, HeaderFont,false));
                    tabella.Colonne.Add(new Colonna("<IMAGE>", " ", 5, TipoAllineamento.SINISTRA, false, HeaderFont,false));
                    tabella.Colonne.Add(new Colonna("Descrizione", "Descrizione", 187, TipoAllineamento.SINISTRA, false, HeaderFont,false));
                    tabella.Colonne.Add(new Colonna("AreaProgetto", "Area/<BR>Progetto", 90, TipoAllineamento.SINISTRA, false, HeaderFont,false));

                    tabella.Colonne.Add(new Colonna("Controvalore", "Controvalore<BR> €", 80, TipoAllineamento.DESTRA, false, HeaderFont,false));
            }
            else
            {   
                    // Without AreaProgetto, that column's 90 units go to Descrizione (187 + 90 =
                    // 277), keeping the total at 512.
                    tabella.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.", 60, TipoAllineamento.SINISTRA, false, HeaderFont,false));
                    tabella.Colonne.Add(new Colonna("Contratto", "Contratto/<BR>Dossier", 90, TipoAllineamento.SINISTRA, false, HeaderFont,false));
                    tabella.Colonne.Add(new Colonna("<IMAGE>", " ", 5, TipoAllineamento.SINISTRA, false, 7, false));
                    tabella.Colonne.Add(new Colonna("Descrizione", "Descrizione", 277, TipoAllineamento.SINISTRA, false, HeaderFont,false));

                    tabella.Colonne.Add(new Colonna("Controvalore", "Controvalore<BR> €", 80, TipoAllineamento.DESTRA, false, HeaderFont,false));
            }
               
            tabella.Draw(dati, doc, false);


            //Dati per la tabella

            dati = new DatiTabella();
            
            dati.table = ds.Tables["Totale"];

            //Genero la tabella per i totali
            Tabella t = new Tabella(doc.getMargineLeft(), doc.getLastPos() + tabella.AltezzaTabella + 25);
            // The totals table sits 25 below the detail table. Its widths are 432 + 80 = 512, so
            // Valore lines up under Controvalore at the right edge.
            t.HeaderFont = 8;
            t.SaltoPagina = false;
            t.Header = false;
            t.Colonne.Add(new Colonna("Descrizione", "", 432, TipoAllineamento.SINISTRA, true, font, true));
            t.Colonne.Add(new Colonna("Valore", "", 80, TipoAllineamento.DESTRA, true, font, true));

            t.Draw(dati, doc, false);

            // The final position is the two table heights plus the 25 gap, plus 5 more.
            float lastpos = t.AltezzaTabella + tabella.AltezzaTabella + 25;
            doc.setLastPos(lastpos + 5);
        }

        public void setTitolo(string label)
        {
            Titolo = label;
        }

        /// <summary>
        /// Defaults to a single space, which setSezTitolo receives if setTitolo is never called.
        /// </summary>
        private string Titolo = " ";
    }
	#endregion
}
