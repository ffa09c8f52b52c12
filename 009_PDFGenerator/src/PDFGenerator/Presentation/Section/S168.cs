/*
 * Draws the top-issuers table for the section. It substitutes the network or intermediary name
 * into the introductory text, then draws six fixed columns from the Emittenti table. When any
 * issuer row is flagged, it adds a footnote below the table. The space passed to setLastPos
 * afterwards depends on whether that footnote was drawn.
 */
using System;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.Presentation.Section.Charts;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using ceTe.DynamicPDF;

namespace PDFGenerator.Presentation.Section
{
    public class S168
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

        public S168()
        { }

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;
            DataSetS168 DS = (DataSetS168)dataThread.Data.DatiSezione;

            DatiTabella dati = new DatiTabella();
            
            dati.table = DS.Tables["Emittenti"];

            // A new page is added when checkMargin reports that the rows plus two extra row
            // heights, for the header and the margin, do not fit.
            if (doc.checkMargin(dati.GetRowDim() * (dati.getNumRow() + 2)))
                doc.addPage();

            string sHeader;
            // For the own network ("BF" or empty), the name shown is one of two fixed names chosen
            // by whether Rete is "S". Any other intermediary value is used as the name directly.
            if (dataThread.Intermediario == "BF" || dataThread.Intermediario == string.Empty)
                if (dataThread.Rete == "S")
                    sHeader = "Galvonex Invest";
                else
                    sHeader = "Eltara";
            else
                sHeader = dataThread.Intermediario;

            _testointroduttivo = _testointroduttivo.Replace(@"/$BANCA$/", sHeader);

            // For the whole portfolio, the phrase built by the substitution above is rewritten
            // into a grammatical Italian sentence.
            if (sHeader.ToUpper() == "COMPLESSIVO")
                _testointroduttivo = _testointroduttivo.Replace("il patrimonio che Lei detiene presso Complessivo","il Suo patrimonio finanziario complessivo");
                
            doc.setChapterHeader(_testointroduttivo, 0, 520, 8);
            doc.setHeaderSpace(10);

            Tabella table = new Tabella(doc.getMargineLeft(), doc.getLastPos());
            table.HeaderFont = 9;
            table.Header = true;
            table.Datasource = dati.table;
            int fontSize = 8;

            // The six columns total 512 units, close to the 520-unit width used for the chapter
            // header.
            table.Colonne.Add(new global::PDFGenerator.Presentation.Section.Tables.Colonna("Emittente", "Emittente", 95, TipoAllineamento.SINISTRA, false, fontSize, false));
            table.Colonne.Add(new global::PDFGenerator.Presentation.Section.Tables.Colonna("Rischio", "Rischio Credito", 85, TipoAllineamento.DESTRA, false, fontSize, false));
            table.Colonne.Add(new global::PDFGenerator.Presentation.Section.Tables.Colonna("CtvObbligazionario", "Controvalore Obbligazionario (€)", 112, TipoAllineamento.DESTRA, false, fontSize, false));
            table.Colonne.Add(new global::PDFGenerator.Presentation.Section.Tables.Colonna("CtvAzionario", "Controvalore Azionario (€)", 85, TipoAllineamento.DESTRA, false, fontSize, false));
            table.Colonne.Add(new global::PDFGenerator.Presentation.Section.Tables.Colonna("Concentrazione", "Concentrazione (%)", 90, TipoAllineamento.DESTRA, false, fontSize, false));
            table.Colonne.Add(new global::PDFGenerator.Presentation.Section.Tables.Colonna("Rating", "Rating", 45, TipoAllineamento.DESTRA, false, fontSize, false));

            bool isNota = false;
            // The footnote is needed as soon as any single issuer row has its Nota flag set.
            foreach (DataSetS168.EmittentiRow e in DS.Emittenti.Rows)
            {
                isNota = isNota || e.Nota;
            }

            table.Draw(dati, doc, false);
            // The footnote goes right below the table, at the current position plus the table's
            // drawn height. The next call then passes 20 more units to setLastPos to leave room
            // for it.
            if (isNota)
            {
                doc.getCurrentPage().Elements.Add(new ceTe.DynamicPDF.PageElements.Label(Resource.Nota_TabellaEmittenti, dati.getX(), doc.getLastPos() + table.AltezzaTabella, 500, 30, Globals.OpenTypeFontVerdana, 8));
            }
            if (isNota)
                doc.setLastPos(table.AltezzaTabella + 20);
            else
                doc.setLastPos(table.AltezzaTabella);

        }
    }
}
