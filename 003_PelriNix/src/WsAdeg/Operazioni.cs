// Delegates of the Adeguatezza completion events.
namespace PelriNix.WsAdeg {
    
    /// <summary>
    /// All three pair the sender with their own typed completion arguments, so each operation's
    /// handler type is distinct.
    /// </summary>
    public delegate void CensisciPotenzialeCompletedEventHandler(object sender, CensisciPotenzialeCompletedEventArgs e);
    
    public delegate void SimulazioneCompletedEventHandler(object sender, SimulazioneCompletedEventArgs e);
    
    public delegate void GetNumeroOperazioniCompletedEventHandler(object sender, GetNumeroOperazioniCompletedEventArgs e);
}
