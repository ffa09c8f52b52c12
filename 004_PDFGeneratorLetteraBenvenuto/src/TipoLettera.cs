/// <summary>
/// Gli elementi in questa enum sono costanti che richiamano una PK di un'altra tabella del DB
/// Se si vogliono inserire altri elementi qui bisogna fare attenzione a non inserire valori duplicati
/// </summary>
public enum TipoLettera
    {
        /// <summary>
        /// Renumbering would point stored values at a different letter type, so existing numbers
        /// must stay fixed.
        /// </summary>
        LetteraAccettazioneConAttivazioneSei = 0,
        LetteraAccettazioneAttivazioneSeiPosticipata = 1,
        RistampaLettera = 2,
        ReportPeriodico = 3,
        LetteraCommerciale = 4,
        Benvenuto = 5,
        PrimaAdesione = 6,
        CommercialeAccompagnamento = 7
    }
