/*
 * Declares three settable string codes exposed by a data-section parameter object.
 */
namespace PDFGenerator.BusinessLayer.DataSection
{
    public interface IDataSectionParameter
    {
        string CodiceRete { get; set; }
        string CodicePB { get; set; }
        string CodiceCliente { get; set; }
    }
}
