/*
 * Writes the issuers section: an intro naming the bank, a five-column issuer table (issuer, credit
 * risk, bond and equity value in euro, concentration) and, when any issuer row has Nota set, a
 * note label below it. The running position of DocumentPDF is then moved past the table, plus 20
 * more when the note was written.
 */
using System;
using System.Data;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;


namespace PDFGenerator.Presentation.Section
{
    public class S103
    {
        private string _titolo = string.Empty;
        public string Titolo
        {
            get { return _titolo; }
            set { _titolo = value; }
        }
        private string _testointroduttivo = string.Empty;
        public string TestoIntroduttivo
        {
            get { return _testointroduttivo; }
            set { _testointroduttivo = value; }
        }

        public S103()
        {
        }

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF docPDF = (DocumentPDF)dataThread.DocumentPDF;
            DataSetS103 ds = (DataSetS103)dataThread.Data.DatiSezione;

            //Tabella Emittenti
            DatiTabella tab = new DatiTabella();
            tab.table = (System.Data.DataTable)ds.Tables["Emittenti"];
           
            // Reserves room for the issuer rows plus two extra row heights; when checkMargin
            // returns true a new page is started first.
            if (docPDF.checkMargin(tab.GetRowDim() * (tab.getNumRow() + 2)))
                docPDF.addPage();

            // Bank name rule: "BF" or empty picks one of two fixed names by Rete == "S"; any other
            // value is used as given.
            string banca;
            if (dataThread.Intermediario == "BF" || dataThread.Intermediario == string.Empty)
                if (dataThread.Rete == "S")
                    banca = "Galvonex Invest";
                else
                    banca = "Eltara";
            else
                banca = dataThread.Intermediario;

              // Substituted in the field itself, so the property returns the expanded text after
              // the call.
              _testointroduttivo = _testointroduttivo.Replace("/$BANCA$/", banca);

            //Caso Complessivo
            if (banca.ToUpper() == "COMPLESSIVO")
                _testointroduttivo = _testointroduttivo.Replace("il patrimonio che Lei detiene presso Complessivo", "il Suo patrimonio finanziario complessivo");


            // For banca "Complessivo" the phrase about assets held at the bank was just swapped
            // for one about total financial assets; that Replace is case-sensitive.
            docPDF.setSezHeader(_testointroduttivo);


            docPDF.setHeaderSpace(10);

            Tabella tabella = new Tabella(docPDF.getMargineLeft(), docPDF.getLastPos());
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                tabella.HeaderFont = 8;
            tabella.Header = true;
            tabella.Datasource = tab.table;
            // Column widths total 512.
            tabella.Colonne.Add(new Colonna("Emittente", "Emittente", 120, TipoAllineamento.SINISTRA, false, 7, false));
            tabella.Colonne.Add(new Colonna("Rischio", "Rischio Credito", 95, TipoAllineamento.DESTRA, false, 6, false));
            tabella.Colonne.Add(new Colonna("CtvObbligazionario", "Controvalore Obbligazionario (€)", 115, TipoAllineamento.DESTRA, false, 7, false));
            tabella.Colonne.Add(new Colonna("CtvAzionario", "Controvalore Azionario (€)", 90, TipoAllineamento.DESTRA, false, 7, false));
            tabella.Colonne.Add(new Colonna("Concentrazione", "Concentrazione (%)", 92, TipoAllineamento.DESTRA, false, 7, false));
            tabella.Draw(tab, docPDF, false);

            bool emittentiConStrumentiWhiteList = false;
            // True when at least one row has Nota set; an empty table leaves it false.
            foreach (DataSetS103.EmittentiRow row in ds.Emittenti.Rows)
            {
                emittentiConStrumentiWhiteList = emittentiConStrumentiWhiteList || row.Nota;
            }

            if (emittentiConStrumentiWhiteList)
            {
                //scrivo la frase di nota
                docPDF.getCurrentPage().Elements.Add(new Label(Resource.Nota_TabellaEmittenti, tab.getX(), docPDF.getLastPos() + tabella.AltezzaTabella, 500, 30, Globals.OpenTypeFontVerdana, 8));
            }

            // The 20 extra units make room for the note label drawn just below the table.
            if (emittentiConStrumentiWhiteList)
                docPDF.setLastPos(tabella.AltezzaTabella + 20);
            else
                docPDF.setLastPos(tabella.AltezzaTabella);
        }
    }
}
