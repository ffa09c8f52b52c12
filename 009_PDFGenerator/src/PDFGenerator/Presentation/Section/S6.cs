/*
 * Fills the three tables inherited from STorta with DataSetS6 data and runs the base writeSezione.
 * It then adds a footnote when the thread carries a negative current account total, and sets the
 * section end to the larger of dim and ChartHeigth.
 */
using System;
using ceTe.DynamicPDF.Merger;
using PDFGenerator.BusinessLayer;

namespace PDFGenerator.Presentation.Section
{
    public class S6 : STorta, ISezione
    {
        public S6()
        {

        }

        /// <summary>
        /// Declared with new. Because S6 lists ISezione again, calls through that interface reach
        /// this method, while calls through an STorta reference reach the base one.
        /// </summary>
        public new void writeSezione(DataThread dataThread)
        {
            document = dataThread.DocumentPDF;
            BusinessLayer.DataSection.DataSetS6 oDataSet = new BusinessLayer.DataSection.DataSetS6();
            oDataSet = (BusinessLayer.DataSection.DataSetS6)dataThread.Data.DatiSezione;
            
            tabTortaTabella = oDataSet.Tables["Intermediario"];
            tabTortaTotali = oDataSet.Tables["IntermediarioTotale"];
            tabTotale = oDataSet.Tables["Totale"];
            
            base.writeSezione(dataThread);
            if (dataThread.TotalNegativeCurrentAccountValue != 0)
            {
                FormatNum formatNum = new FormatNum();
                string TotalNegativeCurrentAccountValue = formatNum.ConvertNum(dataThread.TotalNegativeCurrentAccountValue);
                document.setSezFooter(
                    String.Format(Resource.S1_DiagnosesFootNote, TotalNegativeCurrentAccountValue),
                    this.dim, 0, 7);
                // The footnote adds 15 points to dim so the height check below sees it; with dim
                // 140 and ChartHeigth 180, the end is 180.
                this.dim += 15;
            }
            if (dim > ChartHeigth)
                document.setLastPos(dim);
            else
                document.setLastPos(ChartHeigth);

        }




    }
}
