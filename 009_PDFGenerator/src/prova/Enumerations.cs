namespace prova
{
    /// <summary>
    /// The namespace prova also declares a TipoReport, a different type from
    /// PDFGenerator.BusinessLayer.TipoReport.
    /// </summary>
    public enum TipoContratto
    {
        Old = 0,
        Affluent = 1,
        Private = 2
    }

    public enum TipoLettera
    {
        BenvenutoPosticipata = 0,
        BenvenutoContestuale = 1,
        Accompagno = 2
    }

    public enum TipoReport
    {
        Diagnosi = 0,
        Monitoraggio = 1,
    }
}

namespace PDFGenerator
{
    public enum TipoNota
    {
        VarProxato = 0,
        GradoCopertura = 1
    }
}

namespace PDFGenerator.BusinessLayer
{
    /// <summary>
    /// Numbering differs from prova.TipoReport: MONITORAGGIO is 3 here but Monitoraggio is 1 there.
    /// Convert between them by name, not by number.
    /// </summary>
    public enum TipoReport
    {
        DIAGNOSI = 0,
        PROPOSTA = 1,
        PIANIFICAZIONE = 2,
        MONITORAGGIO = 3
    }

    /// <summary>
    /// dovrebbe essere un'idea generata nelle sezioni
    /// </summary>
    /// 
    public enum TipologiaVisualizzazione
    {
        //Organizzazione alternativa dei modelli
        //Tipologie di generazioni specifiche
        TORTA = 0,
        BARRE = 1,
        SINGOLA = 2,
        DOPPIA = 3,
        NO_CONFRONTO = 4,
        CONFRONTO = 5,
        PERFORMANCE = 6,
        VERSATONETTO_UTILEPERDITA = 7,
        RENDIMENTO_DA_INIZIOANNO = 8,
        RENDIMENTO_DA_SOTTOSCRIZIONE = 9,
        RAGGRUPPAMENTO_PER_AREA = 10,
        RAGGRUPPAMENTO_PER_TIPOLOGIA = 11,
        SISTAMPA = 12,
        NO_NOMECLIENTE_PER_COPERTINA = 13,
        NOTA_DETTAGLIO_PATRIM_NONRAPP_ASSET = 14,
        NOTA_DETTAGLIO_PATRIM_NONRAPP_POLITICAINV = 15,
        NOTA_DETTAGLIO_PATRIM_NONRAPP_CALCOLOREND = 16,
        RISCHIO = 17,
        AREA_MONITORATA_CON_CONTROVOLORE_0 = 18
    }

    /// <summary>
    /// Column indexes of the ProfiloRischio table (DataSetS128, DataSetS132): Descrizione, then
    /// Valore with the risk profile ("codiceProfilo nomeProfilo").
    /// </summary>
    public enum EnumProfior
    {
        Valore = 1
    }
}
