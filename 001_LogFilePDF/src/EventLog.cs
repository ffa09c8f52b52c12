/*
 * Event kinds for the PDF log; scrivi sends each member's integer value as the Tipo parameter of
 * dbo.writeLogPDF, so these numbers must stay fixed.
 */
namespace LogFilePDF
{
    /// <summary>
    /// L’enumeration della tipologia di evento
    /// </summary>
    public enum EventLog
    {
        RM_GenerazioneReportdapartePB = 0,
        C6_GenerazioneAutomaticaDiagnosiIniziale = 1,
        C6_GenerazioneAutomaticaReportPeriodico = 2,
        SELECTA_RistampaReport = 3,
        C6_LetteraAccompagnamento = 4,
        CambioStato_VerificareLocked = 5,
        CambioStato_UnlockedLocked = 6,
        Inserimento = 7
    }
}
