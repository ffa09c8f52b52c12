namespace LetteraAccompagnamento
{
    /// <summary>
    /// Gli elementi in questa enum sono costanti che richiamano una PK di un'altra tabella del DB
    /// Se si vogliono inserire altri elementi qui bisogna fare attenzione a non inserire valori duplicati
    /// </summary>
    public enum TipoReport
    {
        /// <summary>
        /// Renumbering would point stored values at a different report type.
        /// </summary>
        Diagnosi = 0,
        Monitoraggio = 1,
        Trimestrale = 2
    }
}
