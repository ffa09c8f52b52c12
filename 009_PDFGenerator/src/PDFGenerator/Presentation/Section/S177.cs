/*
 * Writes the client-profile section of the report. It first writes the section title and an
 * introduction with the "$/Banca/$" placeholder filled in. It then inserts a two-column table from
 * "Profilofinanziario" and a four-column table from "ProfiloDate". For clients who are not
 * professional, it also inserts a one-row risk table taken from "ProfiloRischio", which may carry
 * an asterisk and a footnote. Each table's Y position is worked out from the document's last
 * position plus row counts times row heights, and the section ends by setting the last position
 * from the accumulated risk-table height.
 */
using System;
using System.Linq;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using System.Data;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer;
using ceTe.DynamicPDF.Merger;
using System.Web;
namespace PDFGenerator.Presentation.Section
{
    class S177 : ISezione
    {
        private String _header = "";
        public string Header { get { return _header; } set { _header = value; } }

        private TipoReport _tipologiaReport;
        public TipoReport TipologiaReport { get { return _tipologiaReport; } set { _tipologiaReport = value; } }


        private string _testoIntroduttivo = string.Empty;
        public string TestoIntroduttivo { get { return _testoIntroduttivo; } set { _testoIntroduttivo = value; } }

        private string _testoChiusura = string.Empty;

        public string TestoChiusura { get { return _testoChiusura; } set { _testoChiusura = value; } }

        public S177()
        {

        }       

        /// <summary>
        /// Reads the shared DocumentPDF and the section's DataSetS177 from dataThread. The cast
        /// throws InvalidCastException if DatiSezione holds a different dataset type.
        /// </summary>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF pdfDoc = dataThread.DocumentPDF;
            DataSetS177 dataSet177 = (DataSetS177)dataThread.Data.DatiSezione;
            pdfDoc.setSezTitoloDiagnosi(dataThread.SezioneReport.Titolo);
            // Professional clients get the alternative introduction. Replace throws if the chosen
            // text is null.
            string testoIntroduttivo = dataThread.IsProffesionalClient ? dataThread.SezioneReport.TestoIntroduttivoAlternativo : dataThread.SezioneReport.TestoIntroduttivo;
            pdfDoc.setChapterHeader(testoIntroduttivo.Replace("$/Banca/$", dataThread.NomeRete), 0, 520, 8);

            ////FIRST TABLE
            DatiTabella firstTable = new DatiTabella();
            firstTable.table = dataSet177.Tables["Profilofinanziario"];
            firstTable.setIsLinee(1);
            // The label column (210, bold) and the value column (300) together make the 510-point
            // row width that the four-column table also uses (210+65+170+65).
            firstTable.setCell(210, TextAlign.LEFT, Globals.OpenTypeFontVerdanaB, true);
            firstTable.setCell(300, TextAlign.LEFT, Globals.OpenTypeFontVerdana, false, 8);
            firstTable.setX(pdfDoc.getMargineLeft());
            Tabella tabellaIniziale = new Tabella();
            // The report type is upper-cased, so "Diagnosi" and "diagnosi" both shrink the header
            // font to 8. A null TipoReport throws here.
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI") tabellaIniziale.HeaderFont = 8;
            tabellaIniziale.LineaFineTabella = true;

            DatiTabella secondTable = new DatiTabella();
            secondTable.table = dataSet177.Tables["ProfiloDate"];
            secondTable.setIsLinee(1);
            secondTable.setCell(210, TextAlign.LEFT, Globals.OpenTypeFontVerdanaB, true);
            secondTable.setCell(65, TextAlign.LEFT, Globals.OpenTypeFontVerdana, false, 8);
            secondTable.setCell(170, TextAlign.LEFT, Globals.OpenTypeFontVerdanaB, true);
            secondTable.setCell(65, TextAlign.LEFT, Globals.OpenTypeFontVerdana, false, 8);
            secondTable.setX(pdfDoc.getMargineLeft());
            Tabella tabellaDate = new Tabella();
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI") tabellaDate.HeaderFont = 8;
            tabellaDate.LineaFineTabella = true;

            /// Set Default LastPos
            firstTable.setY(pdfDoc.getLastPos());
            pdfDoc.InsertTable(tabellaIniziale.getTabella(firstTable));

            // Places the second table below the first by the first table's full height. For
            // example, 4 rows of 15 points put it at lastPos + 60.
            float posY2 = pdfDoc.getLastPos() + (firstTable.getNumRow() * firstTable.GetRowDim());

            secondTable.setY(posY2);
            // The risk-profile height starts at three row heights of the date table. The risk
            // table's row height is added to it later, and the sum feeds both the footnote offset
            // and the final last position.
            float rowRiskProfile = (secondTable.GetRowDim() * 3);
            ImportedPage page = pdfDoc.getCurrentPage();
            decimal total = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;

            FormatNum formatNum = new FormatNum();

            pdfDoc.InsertTable(tabellaDate.getTabella(secondTable));

            if (!dataThread.IsProffesionalClient)
            {
                // Table: Profilo di rischio
                DatiTabella thirdTable = new DatiTabella();
                String footer = "";

                // Assumes "ProfiloRischio" has at least three rows, and at least four when the
                // asterisk is applied. A Valore of "-" in the third row suppresses the asterisk
                // and the footnote.
                if (!dataSet177.Tables["ProfiloRischio"].Rows[2]["Valore"].ToString().Equals("-"))
                {
                    if (!dataThread.IsProffesionalClient && (dataThread.Flagpg.Equals(1) && dataThread.Flagnqp.Equals("S") && dataThread.Flagprlrde.Equals("S")))
                    {
                        String simbolo = "*";
                        // Appends the symbol to the fourth row's Valore in the shared dataset
                        // itself, so the marked value is what the filter below copies out,
                        // provided that row is the one matching the description.
                        dataSet177.Tables["ProfiloRischio"].Rows[3]["Valore"] = dataSet177.Tables["ProfiloRischio"].Rows[3]["Valore"] + simbolo;
                        footer = string.Format("({0}) Livello di Esperienza e Conoscenza più alto tra quelli associati ai singoli Legali Rappresentanti/Delegati profilati", simbolo);
                    }
                }
                // Keeps only the row whose Descrizione, case-insensitively, equals the
                // experience-and-knowledge label. CopyToDataTable throws InvalidOperationException
                // when no row matches, and a null Descrizione makes ToLower throw.
                thirdTable.table = dataSet177.Tables["ProfiloRischio"].AsEnumerable().Where(x => x.Field<string>("Descrizione").ToLower().Equals("livello di esperienza e conoscenza in materia di investimenti")).CopyToDataTable();

                thirdTable.setIsLinee(1);
                thirdTable.setCell(210, TextAlign.LEFT, Globals.OpenTypeFontVerdanaB, true);
                thirdTable.setCell(300, TextAlign.LEFT, Globals.OpenTypeFontVerdana, false, 8);
                thirdTable.setX(pdfDoc.getMargineLeft());
                Tabella tabellaRiskProfile = new Tabella();
                if (dataThread.TipoReport.ToUpper() == "DIAGNOSI") tabellaRiskProfile.HeaderFont = 8;
                tabellaRiskProfile.LineaFineTabella = true;
                // Stacks the risk table under both earlier tables by adding their row counts times
                // row heights to the current last position.
                thirdTable.setY(pdfDoc.getLastPos() + (firstTable.getNumRow() * firstTable.GetRowDim()) + (secondTable.getNumRow() * secondTable.GetRowDim()));
                pdfDoc.InsertTable(tabellaRiskProfile.getTabella(thirdTable));
                rowRiskProfile += thirdTable.GetRowDim();
                if (!String.IsNullOrEmpty(footer))
                {
                    // The footnote goes at lastPos + rowRiskProfile - 20, in 6-point justified
                    // text 520 points wide. It is only written when the asterisk condition set a
                    // footer.
                    pdfDoc.writeText(pdfDoc.getMargineLeft(), pdfDoc.getLastPos() + rowRiskProfile - 20, footer, 6, 520, TextAlign.JUSTIFY);
                }
            }
            pdfDoc.setLastPos(rowRiskProfile - 25);
        }

        /// <summary>
        /// Maps a threshold value to an X coordinate by adding a fixed step and 25 to the base 292.
        /// For example, sVar3 gives 292+42+25 = 359. "50" and "50,00" share sVar5's 424, and any
        /// unmatched value returns 292.
        /// </summary>
        private float getX(string varmassimo)
        {

            float start = 292;

            if (varmassimo == SoglieVar.sVar1)
                return start + 7 + 25;

            if (varmassimo == SoglieVar.sVar2)
                return start + 21 + 25;

            if (varmassimo == SoglieVar.sVar3)
                return start + 42 + 25;

            if (varmassimo == SoglieVar.sVar4)
                return start + 70 + 25;

            if (varmassimo == SoglieVar.sVar5 || varmassimo == "50" || varmassimo == "50,00")
                return start + 107 + 25;

            return start;
        }

        /// <summary>
        /// Returns a resource note, formatted with reteName, for experience levels "1" to "3" and
        /// an empty string otherwise. The check parses the value but the switch compares the
        /// original string, so "01" or " 2" parse yet fall to the default and give an empty note.
        /// </summary>
        private String getExperinceLevel(String experinceLevel, String reteName)
        {
            int experinceLevelInt;
            String noteProfilo = String.Empty;

            if (int.TryParse(experinceLevel, out experinceLevelInt))
            {
                switch (experinceLevel)
                {
                    case "1":
                        noteProfilo = String.Format(Resource.S95_Monitoring_Note_ExperinceLevel_Low, reteName);
                        break;
                    case "2":
                        noteProfilo = String.Format(Resource.S95_Monitoring_Note_ExperinceLevel_Medium, reteName);
                        break;
                    case "3":
                        noteProfilo = String.Format(Resource.S95_Monitoring_Note_ExperinceLevel_High, reteName);
                        break;
                    default:
                        noteProfilo = String.Empty; // Non visualizzo la nota
                        break;
                }

                return noteProfilo;
            }
            else
            {
                return String.Empty; // Non visualizzo la nota
            }

        }
        
        

    }
 }
