/*
 * Renders a phase comparison as a detail table and a totals table. A phase column appears in both
 * tables only when the first detail row has a value for it. The description column takes whatever
 * of the 512-point width the phase columns leave and is inserted first once that is known. After
 * drawing, a rounded rectangle is drawn around the last phase column across both tables. One or
 * two arrow images from an embedded resource are then placed according to the phase count read
 * from the data.
 */
#region Using Directives

using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using ceTe.DynamicPDF;
using System;
using System.Collections.Generic;
using ceTe.DynamicPDF.PageElements;
using System.Data;
using System.Reflection;
using PDFGenerator.Presentation.Section.Tables;
using GardaZa.Utilities;

#endregion

namespace PDFGenerator.Presentation.Section
{ 
    class S80 : ISezione
    {

        private string Titolo = " ";
        private string _testointroduttivo;


        public void setTitolo(String label)
        {
            this.Titolo = label;
        }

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


        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF oDocumentPDF = dataThread.DocumentPDF;
            DatiTabella oDatiTabella;
            // The section data must be a DataSetS80 with DatiTabella and DatiTotale tables.
            DataSetS80 oDatiS80 = (DataSetS80)dataThread.Data.DatiSezione;

            oDatiTabella = new DatiTabella();
            oDatiTabella.table = oDatiS80.Tables["DatiTabella"];
            
            // NumeroFasi comes from the first row, so DatiTabella needs at least one row. The
            // column is then removed from the DataSet's table so it is not drawn.
            int nFase = Convert.ToInt32(oDatiTabella.table.Rows[0]["NumeroFasi"]);
            oDatiTabella.table.Columns.Remove("NumeroFasi");
            /* Recupero i nomi delle fasi */
            String nomeFase1 = oDatiTabella.table.Columns["Fase1"].Caption;
            String nomeFase2 = oDatiTabella.table.Columns["Fase2"].Caption;
            String nomeFase3 = oDatiTabella.table.Columns["Fase3"].Caption;

            // Checks the height of all detail rows (row height times row count) and starts a new
            // page when checkMargin reports true.
            if (oDocumentPDF.checkMargin(oDatiTabella.GetRowDim() * oDatiTabella.getNumRow()))
                oDocumentPDF.addPage();

            oDocumentPDF.setSezTitolo(this.Titolo);

            oDocumentPDF.setChapterHeader(this._testointroduttivo);


          

            Tabella oTabella = new Tabella();
            oTabella.X = oDocumentPDF.getMargineLeft();
            oTabella.Y = oDocumentPDF.getLastPos() ;
            oTabella.Header = true;
            oTabella.SaltoPagina = false;
            

            oTabella.Datasource = oDatiTabella.table;
            // Only this first row decides which phase columns both tables show.
            DataRow row = oTabella.Datasource.Rows[0];
            
            // Starts at 512 and each shown phase subtracts its width. All three phases leave
            // 512-130-150-130 = 102; Fase1 and Fase2 alone leave 232.
            int lrgecolonnalazioni = 512   ;
            int lrgecolonnaFase1 = 130;
            int lrgecolonnaFase2 = 150;
            int lrgecolonnaFase3 = 130;
            // Ends as the width of the last phase column added in column order, which sizes and
            // places the rectangle; stays 0 if no phase is shown.
            int lrgasuperioricol = 0;

            foreach (DataColumn columnRowH in oTabella.Datasource.Columns)
            {
               
                if (columnRowH.ColumnName.ToLower() == "fase1" && row["fase1"].ToString() != String.Empty)
                {
                    lrgecolonnalazioni = lrgecolonnalazioni - lrgecolonnaFase1;
                    lrgasuperioricol = lrgecolonnaFase1 ;
                    oTabella.Colonne.Add(new Colonna(columnRowH.ColumnName, columnRowH.Caption, lrgecolonnaFase1, TipoAllineamento.DESTRA, false, 8, false));
                    
                }
                if (columnRowH.ColumnName.ToLower() == "fase2" && row["fase2"].ToString() != String.Empty)
                {
                    lrgecolonnalazioni = lrgecolonnalazioni - lrgecolonnaFase2;
                    lrgasuperioricol = lrgecolonnaFase2;
                    oTabella.Colonne.Add(new Colonna(columnRowH.ColumnName, columnRowH.Caption, lrgecolonnaFase2, TipoAllineamento.DESTRA, false, 8, false));
                }
                if (columnRowH.ColumnName.ToLower() == "fase3" && row["fase3"].ToString() != String.Empty)
                {
                    lrgecolonnalazioni = lrgecolonnalazioni - lrgecolonnaFase3;
                    lrgasuperioricol = lrgecolonnaFase3 ;
                    oTabella.Colonne.Add(new Colonna(columnRowH.ColumnName, columnRowH.Caption, lrgecolonnaFase3, TipoAllineamento.DESTRA, false, 8, false));
                }
            }
            // Inserted at index 0 after the loop because its width is known only once every shown
            // phase has been subtracted.
            oTabella.Colonne.Insert(0,new Colonna("Descrizione", "", lrgecolonnalazioni, TipoAllineamento.SINISTRA, false,8, false));

            

            oTabella.Draw(oDatiTabella, oDocumentPDF, false);
            oDatiTabella = new DatiTabella();
            oDatiTabella.table = oDatiS80.Tables["DatiTotale"];

            Tabella oTabella2 = new Tabella();
            oTabella2.X = oDocumentPDF.getMargineLeft();
            oTabella2.Y = oDocumentPDF.getLastPos() + oTabella.AltezzaTabella + 30  ;
            oTabella2.Header = false;
            oTabella2.SaltoPagina = false;
            oTabella2.Datasource = oDatiTabella.table;
            
             lrgecolonnalazioni = 512;

            foreach (DataColumn columnRowH in oTabella2.Datasource.Columns)
            {
                  // Tests the detail table's first row, not the totals rows, so both tables get
                  // the same phase columns and widths.
                  if (columnRowH.ColumnName.ToLower() == "fase1" && row["fase1"].ToString() != String.Empty)
                {
                    lrgecolonnalazioni = lrgecolonnalazioni - lrgecolonnaFase1;
                    oTabella2.Colonne.Add(new Colonna(columnRowH.ColumnName, columnRowH.Caption, lrgecolonnaFase1, TipoAllineamento.DESTRA, true, 8, true));
                }
                if (columnRowH.ColumnName.ToLower() == "fase2" && row["fase2"].ToString() != String.Empty)
                {
                    lrgecolonnalazioni = lrgecolonnalazioni - lrgecolonnaFase2;
                    oTabella2.Colonne.Add(new Colonna(columnRowH.ColumnName, columnRowH.Caption, lrgecolonnaFase2, TipoAllineamento.DESTRA, true, 8, true));
                }
                if (columnRowH.ColumnName.ToLower() == "fase3" && row["fase3"].ToString() != String.Empty)
                {
                    lrgecolonnalazioni = lrgecolonnalazioni - lrgecolonnaFase3;
                    oTabella2.Colonne.Add(new Colonna(columnRowH.ColumnName, columnRowH.Caption, lrgecolonnaFase3, TipoAllineamento.DESTRA, true, 8, true));
                }
            }
            oTabella2.Colonne.Insert(0,new Colonna("Descrizione", "", lrgecolonnalazioni, TipoAllineamento.SINISTRA, true, 8, true));
          


            oTabella2.Draw(oDatiTabella, oDocumentPDF, false);

            // lrgasuperioricol/2 is integer division. For a last column of 130: 528-130+65 = 463,
            // with rectangle width 130-35 = 95; for 150: 453 and 115.
            float posizioneX = 528- lrgasuperioricol  +lrgasuperioricol/2;
            
            
            ceTe.DynamicPDF.Merger.ImportedPage page = oDocumentPDF.getCurrentPage();
            // Top sits 10 points above the detail table, and the height is the sum of both table
            // heights; added to the current page.
            ceTe.DynamicPDF.PageElements.Rectangle rettangolofase = new ceTe.DynamicPDF.PageElements.Rectangle(posizioneX, oTabella.Y - 10, lrgasuperioricol - 35, oTabella.AltezzaTabella + oTabella2.AltezzaTabella);
            rettangolofase.CornerRadius = 5;
            page.Elements.Add(rettangolofase);
            

            
            
            Assembly oAssembly = Assembly.GetExecutingAssembly();
            System.IO.Stream img = oAssembly.GetManifestResourceStream(UtilityManager.getAppSetting("FrecciaS80"));
            // Two phases get one arrow at margin+395. Three get arrows at margin+245 and
            // margin+395, the second from a fresh resource stream. Any other count draws none.
            switch (nFase)
            {
                case 2:
                    page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(img, oDocumentPDF.getMargineLeft() + 395, oTabella.Y - 10, 0.57f));
                    break;
                case 3:
                    page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(img, oDocumentPDF.getMargineLeft() + 245, oTabella.Y - 10, 0.57f));
                    page.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(oAssembly.GetManifestResourceStream(UtilityManager.getAppSetting("FrecciaS80")), oDocumentPDF.getMargineLeft() + 395, oTabella.Y - 10, 0.57f));
                    break;
                default:
                    break;
            }
            // Moves past both tables and the 30 gap between them.
            oDocumentPDF.setLastPos(oTabella.AltezzaTabella + 30 + oTabella2.AltezzaTabella);

        }
    }
}
