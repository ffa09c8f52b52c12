/// <summary>
/// Gli elementi in questa enum sono costanti che richiamano una PK di un'altra tabella del DB
/// Se si vogliono inserire altri elementi qui bisogna fare attenzione a non inserire valori duplicati
/// </summary>
public enum TipoContratto
{
    /// <summary>
    /// Cast to int and sent as Tipo to the template lookup. Renumbering changes which template a
    /// contract gets.
    /// </summary>
    Old = 0,
    Affluent = 1,
    Private = 2,
    // The contract kinds of the reports (009) under their own names: the same keys as the
    // Tip_Contratto codes 0, 1 and 2 that 009 reads them from.
    ELTARA = Old,
    ENTERPRISE = Affluent,
    ELTARA_PREV = Private,
    GPF = 6,
    FP = 7,
    POSTADELFUTURO = 8,
    Ramo3 = 9,
    SPA = 10,
    BPVSim = 11
}
