using System;
using ceTe.DynamicPDF;

namespace PDFGenerator.Presentation.Section.Tables
{
    /// <summary>
    /// Enum contenente i tipi di allineamento delle colonne di una tabella
    /// </summary>
    public enum TipoAllineamento
    {
        /// <summary>
        /// Same members as Allineamento, but the two enums are distinct types with no implicit
        /// conversion between them.
        /// </summary>
        CENTRATO,
        DESTRA,
        SINISTRA
    }

    /// <summary>
    /// Enum contenente i tipi delle colonne di una tabella
    /// </summary>
    public enum TipoColonna
    {
        TESTO,
        IMMAGINE,
        IMMAGINE_E_TESTO
    }

    /// <summary>
    /// Enum contenente i tipi di allineamento
    /// </summary>
    public enum Allineamento
    {
        CENTRATO,
        DESTRA,
        SINISTRA
    }

    /// <summary>
    /// Interfaccia per l'utilizzo dei tabelloni dinamici a partire da un sorgente dati
    /// </summary>
    internal interface ITabella
    {
        /// <summary>
        /// Returns a DynamicPDF page element built from the given table data.
        /// </summary>
        PageElement getTabella(DatiTabella dati);
    }
}
