using PDFGenerator.BusinessLayer;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// è orientata alla scrittura delle sezioni attraverso Xml
    /// dialoga con la sezione dati
    /// il lato sezioni è differente dal lato dei dati
    /// </summary>
    interface ISezione
    {
        /// <summary>
        /// Scrive la sezione xml per il report pdf
        /// </summary>
        /// <param name="dataThread"></param>
        void writeSezione(DataThread dataThread);
    }
}
