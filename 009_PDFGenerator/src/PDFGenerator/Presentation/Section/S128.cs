/*
 * Writes the risk-profile section: a title, an intro (fixed text for professional clients), a
 * two-column profile table, a header-only strip labelling limit and asset columns, a three-column
 * risk and adequacy table, up to three footnotes and a line with the portfolio coverage
 * percentage. Footnote markers (*, **, ***) are appended to cells of ProfiliRischioAdeguatezza
 * before it is drawn, so cell markers and footnote texts are built together. Tables are placed
 * from a local y (yTab) taken from the running position, then the running position is moved by the
 * summed table heights and footnote offsets.
 */
using System;
using System.Data;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer.Utils;

namespace PDFGenerator.Presentation.Section
{
    class S128 : ISezione
    {
        private string _header = "";
        private string _testoIntroduttivo = string.Empty;
        private string _testoChiusura = string.Empty;
        private TipoReport _tipologiaReport;


        public string Header
        {
            get { return _header; }
            set { _header = value; }
        }
        public TipoReport TipologiaReport
        {
            get { return _tipologiaReport; }
            set { _tipologiaReport = value; }
        }
        public string TestoIntroduttivo
        {
            get { return _testoIntroduttivo; }
            set { _testoIntroduttivo = value; }
        }
        public string TestoChiusura
        {
            get { return _testoChiusura; }
            set { _testoChiusura = value; }
        }

        public S128()
        {
        }

        /// <summary>
        /// Needs the DataSetS128 tables ProfiloRischio, ColonneRed (one row at least),
        /// ProfiliRischioAdeguatezza (three rows at least) and Copertura (one row at least), since
        /// rows are indexed directly.
        /// </summary>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF docPDF = (DocumentPDF)dataThread.DocumentPDF;
            DataSetS128 ds = (DataSetS128)(dataThread.Data.DatiSezione);

            string strBottom = SimpleTextGenerator.ProduceText(this, "S128BottomLabel", dataThread);
            string strPieDiPagina2 = "";
            // An empty bottom text means no decision note; its * becomes (*) so it matches the
            // other footnotes and the * put on the first adequacy row.
            strBottom = strBottom.Replace("*", "(*)");

            docPDF.setSezTitolo(dataThread.SezioneReport.Titolo);


            string introduzione = dataThread.SezioneReport.TestoIntroduttivo;
            // For professional clients the section intro is replaced by a fixed text.
            if (dataThread.IsProffesionalClient)
                introduzione = "Di seguito è indicato il profilo finanziario che le è stato assegnato sulla base delle informazioni raccolte anche tramite il questionario di profilatura, nonchè l’esposizione del patrimonio in termini "
                    + "di rischio mercato, rischio credito e complessità rispetto ai  limiti massimi associati al suo profilo finanziario.";

            // With Rete "S" one bank name in the intro is swapped for the other.
            if (dataThread.Rete.ToUpper().Equals("S"))
                introduzione = introduzione.Replace("Eltara", "Galvonex Invest");

            docPDF.setChapterHeader(introduzione, 0, 520, 8);

            //**Inizio TabellaProfilo
            float yTab = docPDF.getLastPos() - 13;
            // yTab starts 13 above the running position; each table advances it by rows × row
            // height, and the profile table adds a further 15 gap.
            float xTab = docPDF.getMargineLeft();

            DatiTabella datiTabella = new DatiTabella();
            datiTabella.table = ds.Tables["ProfiloRischio"];
            datiTabella.SetRowDim(15);
            datiTabella.setIsLinee(1);
            datiTabella.setCell(140, TextAlign.Left, Globals.OpenTypeFontVerdanaB, true);
            datiTabella.setCell(273, TextAlign.Left, Globals.OpenTypeFontVerdana, false);
            datiTabella.setX(xTab);
            datiTabella.setY(yTab);

            Tabella tabella = new Tabella();
            docPDF.InsertTable(tabella.getTabella(datiTabella));
            yTab += datiTabella.getNumRow() * datiTabella.GetRowDim()+15;

            string lmp = "Limite massimo profilo finanziario";
            // Only Rete "F" selects the first name in the legend and any other value the second,
            // while the intro swap above happens only for "S".
            string lmpLegenda = "Patrimonio " + (dataThread.Rete.ToUpper().Equals("F") ? "Eltara" : "GalvoNex");

            
            DataTable coloneRed = ds.Tables["ColonneRed"];
            // Blanking row 0 leaves only the column headers visible, so this table acts as a
            // heading strip drawn 150 units right of the margin.
            coloneRed.Rows[0]["Limite"] = string.Empty;
            coloneRed.Rows[0]["Patrimonio"] = string.Empty;

            DatiTabella tabDati = new DatiTabella();
            tabDati.SetRowDim(15);
            tabDati.table = coloneRed;

            Tabella tabellaProfilo = new Tabella(xTab + 150, yTab);
            tabellaProfilo.Header = true;
            tabellaProfilo.AltezzaCella = 15;
            tabellaProfilo.Datasource = tabDati.table;  
            tabellaProfilo.Colonne.Add(new Colonna("Limite", lmp, 196, TipoAllineamento.DESTRA, false, 9, false));  
            tabellaProfilo.Colonne.Add(new Colonna("Patrimonio", lmpLegenda, 166, TipoAllineamento.DESTRA, false, 9, false));
            tabellaProfilo.Draw(tabDati, docPDF, false);

            yTab += tabDati.getNumRow() * tabDati.GetRowDim();
            //Fine Profilo

            //Profili rischio e adeguatezza

            bool isDecisionaleBFT = false;
            // A non-empty bottom note marks the first adequacy row's ValoreBF with *, matching the
            // (*) note, and makes the complexity marker ** instead of *.
            if (!string.IsNullOrEmpty(strBottom))
            {
                String valoreb = ds.Tables["ProfiliRischioAdeguatezza"].Rows[0]["ValoreBF"].ToString() + "*";
                ds.Tables["ProfiliRischioAdeguatezza"].Rows[0]["ValoreBF"] = valoreb;

                isDecisionaleBFT = true;
            }

            //Complessità massima
            string legendaComplessita ="";
            // Row 2 holds the complexity values and "-" means no complexity footnote. Example with
            // a bottom note: row 0 ValoreBF "X*", row 2 ValoreBF "Y**", legend "(**) ...", and if
            // the sub-profile test passes, LimiteMax "Z***" with a "(***)" footnote.
            if (!ds.Tables["ProfiliRischioAdeguatezza"].Rows[2]["ValoreBF"].ToString().Equals("-"))
            {
                string number = isDecisionaleBFT ? "**" : "*";
                System.Data.DataRow db = ds.Tables["ProfiliRischioAdeguatezza"].Rows[2];

                db["ValoreBF"] = db["ValoreBF"] + number;
                legendaComplessita = string.Format("({0}) Complessità massima dei prodotti in portafoglio", number);

                if (!dataThread.IsProffesionalClient )
                {
                    //Sotto profilo a maggiore complessità
                    if (dataThread.Flagpg.Equals(1) && dataThread.Flagnqp.Equals("S") && dataThread.Flagprlrde.Equals("S"))
                    {
                        // Reached only for non-professional clients with Flagpg 1 and both other
                        // flags "S".
                        number = number + "*";

                        db = ds.Tables["ProfiliRischioAdeguatezza"].Rows[2];

                        db["LimiteMax"] = db["LimiteMax"] + number;
                        strPieDiPagina2 = string.Format("({0}) Livello di Esperienza e Conoscenza più alto tra quelli associati ai singoli Legali Rappresentanti/Delegati profilati", number);
                    }
                }
            }


            DatiTabella dt2 = new DatiTabella();
            dt2.table = ds.Tables["ProfiliRischioAdeguatezza"];
            dt2.SetRowDim(15);
            dt2.setIsLinee(1);
            dt2.setCell(200, TextAlign.Left, Globals.OpenTypeFontVerdanaB, false);
            dt2.setCell(146, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            dt2.setCell(166, TextAlign.Right, Globals.OpenTypeFontVerdana, false);
            dt2.setX(xTab);
            dt2.setY(yTab);

            Tabella tabella3 = new Tabella();
            tabella3.LineaFineTabella = true;
            docPDF.InsertTable(tabella3.getTabella(dt2));
            yTab += dt2.getNumRow() * dt2.GetRowDim();


            // Moves the running position by the heights of the profile table, heading strip and
            // adequacy table, less 28; the 15 gap kept in yTab is not included.
            docPDF.setLastPos(datiTabella.getNumRow() * datiTabella.GetRowDim() + tabDati.getNumRow() * tabDati.GetRowDim() + dt2.getNumRow() * dt2.GetRowDim() - 33 + 5);


            //BFB - Scrivo la nota se servono
            if (!string.IsNullOrEmpty(strBottom))
            {
                // Each footnote is written at the running position in 6-point text and followed by
                // setLastPos(0).
                docPDF.writeText(docPDF.getMargineLeft(), docPDF.getLastPos(), strBottom, 6, 510, TextAlign.Justify);
                docPDF.setLastPos(0);
            }
            // How far the coverage line is lifted: 15 with the complexity legend, 38 when the
            // sub-profile footnote follows; that footnote only exists together with the legend, so
            // 0, 15 and 38 are the only values.
            float yingradito = 0;
            //Se ne ho scritto le note metto il ridondante.
            if (!string.IsNullOrEmpty(legendaComplessita))
            {
                docPDF.writeText(docPDF.getMargineLeft(), docPDF.getLastPos(), legendaComplessita, 6, 520, TextAlign.Left);
                docPDF.setLastPos(0);
                yingradito = 15;
            }

            if (!string.IsNullOrEmpty(strPieDiPagina2))
            {
                // Written 20 units above the running position.
                docPDF.writeText(docPDF.getMargineLeft(), docPDF.getLastPos() - 20, strPieDiPagina2, 6, 520, TextAlign.Justify);
                docPDF.setLastPos(0);
                yingradito = yingradito+23;
            }

                // Coverage percentage from Copertura row 0, made bold through the <b> tag that
                // FormattedTextArea interprets.
                string strPercentuale = string.Format("La copertura del suo portafoglio per il calcolo degli indicatori di rischio risulta essere del <b>{0}%</b>", ds.Tables["Copertura"].Rows[0]["Valore"].ToString());
            // Placed yingradito above the running position; the family maps regular and bold to
            // the Verdana faces and both italic styles to the same Z face.
            FormattedTextArea ftaPercentuale = new FormattedTextArea(strPercentuale, docPDF.getMargineLeft(), docPDF.getLastPos()-yingradito
                , 510, 50,
                new ceTe.DynamicPDF.FontFamily("pipp", Globals.OpenTypeFontVerdana,
                 Globals.OpenTypeFontVerdanaB,Globals.OpenTypeFontVerdanaZ, Globals.OpenTypeFontVerdanaZ),
                 8, true);
            // The 50-high area is resized to the height its text actually needs.
            ftaPercentuale.Height = ftaPercentuale.GetRequiredHeight();
            ftaPercentuale.Style.Paragraph.Align = TextAlign.Justify;
            docPDF.getCurrentPage().Elements.Add(ftaPercentuale);

            // Passes -yingradito when footnotes lifted the coverage line, otherwise 0.
            if (!string.IsNullOrEmpty(legendaComplessita))
                docPDF.setLastPos(-yingradito);
            else
                 docPDF.setLastPos(0);
        }

    }
}
