/*
 * Declares an internal class S9 with only a parameterless constructor and no fields or other
 * methods, so it holds no state and draws nothing.
 */
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Grafici;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer.Utils;
using Font=System.Drawing.Font;
using ceTe.DynamicPDF.PageElements;
using System.Drawing;
using PDFGenerator.BusinessLayer;
using ceTe.DynamicPDF;

namespace PDFGenerator.Presentation.Section
{
    internal class S9
    {

        public S9()
        {
        }


    }
}
