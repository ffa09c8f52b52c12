/*
 * Fills the inherited section fields from a DataSetS86 and hands drawing to STorta's writeSezione.
 * It then may add a footer note about non-representable assets and always starts a new page. The
 * tables named here must exist in the dataset before the base call runs.
 */
using System;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.Utils;
using PDFGenerator.Presentation.Section.Grafici;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer.DataSection;
using ceTe.DynamicPDF.PageElements;

namespace PDFGenerator.Presentation.Section
{
    public class S86 : STorta, ISezione  
    {
        // se la stampa del patr non rappresentabile per assetclass è consentito from web.config
        private bool _hasselectedpatrimnonrap;
        public bool HasSelectedPatrimNonRap
        {
            get
            {
                return _hasselectedpatrimnonrap;
            }
            set
            {
                _hasselectedpatrimnonrap = value;
            }
        }

        /// <summary>
        /// Replaced on every writeSezione call by the dataset carried in the DataThread.
        /// </summary>
        DataSetS86 ds = new DataSetS86();

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;

            ds = (DataSetS86)dataThread.Data.DatiSezione;

            tabTortaTabella = ds.Tables["MacroAssetClass"];
            tabTortaTotali = ds.Tables["MacroAssetTotale"];
            tabTortaPatrimonioNonRappresentabile = ds.Tables["PatrimonioNonRappresentabile"];
            tabTortaContoCorrenteBancaEltara = ds.Tables["ContoCorrenteBancaEltara"];
            tabTotale = ds.Tables["Totale"];

            NoIndicizzato = true;


            base.writeSezione(dataThread);

            // stampare la nota sul patrimonio non rappresentabile solo anche se _hasselectedpatrimnonrap

            if (ds.Tables["PatrimonioNonRappresentabile"].Rows.Count > 0 && _hasselectedpatrimnonrap)
            {
                // The note goes at dim when dim exceeds ChartHeigth or when the inherited
                // page-break flag is set; otherwise it goes at ChartHeigth. Example: dim 180 and
                // ChartHeigth 200 with no break puts it at 200. dim is truncated to int.
                if (dim > ChartHeigth)
                    this.addNota(doc, (int)dim);
                else
                {
                    if (_saltopaginaeffettuato)
                        this.addNota(doc, (int)dim);
                    else
                        this.addNota(doc, ChartHeigth);
                }
            }

            // A new page is always added and UltimaSezioneStampata cleared, whether or not a note
            // was written.
            doc.addPage();
            dataThread.UltimaSezioneStampata = String.Empty;
        }        

        private void addNota(DocumentPDF doc, int dim)
        {
            doc.setSezFooter("(*) Il dettaglio del Patrimonio non rappresentabile per Asset class viene riportato nel capitolo ''Patrimonio non rappresentabile''", (float)dim);
        }

    }
}
