/*
 * Console run that writes two PDF log entries, then reads the log back by Rete, IDImage and Cf and
 * prints each row.
 */
using System;

namespace LogFilePDF
{
    class Program
    {
        static void Main(string[] args)
        {
            GestoreLogPDF gestore = new GestoreLogPDF("marco", "bianchi", "f", "pb", "jgrijrggrw",2);
            // With no id, scrivi sends IDImage as a database null instead of 0.
            GestoreLogPDF gestore1 = new GestoreLogPDF("marco", "bianchi", "f", "pb", "jgrijrggrw");
            gestore.scriviLog(EventLog.C6_GenerazioneAutomaticaDiagnosiIniziale);
            gestore1.scriviLog(EventLog.SELECTA_RistampaReport);

            GestoreLogPDF gestore2 = new GestoreLogPDF();
            gestore2.IdentificativoPdf = 2;
            gestore2.Rete = "f";
            gestore2.Cf = "jgrijrggrw";
            
            TabellaLog[] tab = gestore2.leggiLog();
            for (int i = 0; i < tab.Length; i++)
            {
                Console.WriteLine("(Evento: {0},Data: {1},Ora: {2},Utente: {3})", tab[i].Evento, tab[i].Data, tab[i].Ora, tab[i].Utente);
            }
            // Waits for input so the console stays open.
            Console.Read();
        }
    }
}
