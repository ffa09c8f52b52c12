/*
 * Declares an empty class whose parameterless constructor does nothing.
 */
using PDFGenerator.BusinessLayer.DataSection;


namespace PDFGenerator.BusinessLayer.DataSection.DataSetS23TableAdapters
{
    public class DataSetS23
    {
        public DataSetS23()
        {
            
        
        }
    } 
}
