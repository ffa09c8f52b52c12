using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer.Manager;
using PDFGenerator.Presentation.Section.Grafici;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer.Utils;
using PDFGenerator.Presentation.LayoutManager;
using Font=System.Drawing.Font;
using ceTe.DynamicPDF.PageElements;
using System.Drawing;
using PDFGenerator.BusinessLayer;
using ceTe.DynamicPDF;
using GardaZa.Utilities.Logging;
using PDFGenerator.BusinessLayer.Const;
using PDFGenerator.BusinessLayer.Presenter;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Has only a parameterless constructor. It holds no state and draws nothing.
    /// </summary>
    internal class S9
    {

        public S9()
        {
        }


    }
}
