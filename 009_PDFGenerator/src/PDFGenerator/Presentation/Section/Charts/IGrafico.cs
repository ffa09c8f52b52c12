using Dundas.Charting.WebControl;

namespace PDFGenerator.Presentation.Section.Charts
{
    /// <summary>
    /// coerenza estetica dei grafici
    /// </summary>
    interface IGrafico
    {
        /// <summary>
        /// Builds a Dundas Chart from the chart data and the report's thread context.
        /// </summary>
        Chart getGrafico(DatiGrafico dati, BusinessLayer.DataThread dataThread);        
    }
}
