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
    Private = 2
}
