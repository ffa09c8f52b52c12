/*
 * Declares a class with no members in the data section namespace.
 */
namespace PDFGenerator.BusinessLayer.DataSection
{
    /// <summary>
    /// Implements no interface, so it cannot be passed where IDataSection is expected.
    /// </summary>
    class DSS136DettaglioProdottoAreaBisogno
    {
    }
}
