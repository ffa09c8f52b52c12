// Example: calls the monitoring web service (010) at the URL of App.config and prints what came back.
// Usage: mono Monitoraggio.exe [codice fiscale]
using System;
using MonitoraggioMovimentazione_WS.MonitMovimentazione_WS;

namespace Monitoraggio
{
    class Program
    {
        static void Main(string[] args)
        {
            MonitoraggioMovimentazione ws = new MonitoraggioMovimentazione();
            // Without an argument, a fixed sample codice fiscale is used. codiceRete "F" is sent
            // in both ChiaveCliente and InfoClient, and codiceMandato is sent as an empty string.
            ChiaveCliente chiave = new ChiaveCliente() { codiceRete = "F", codiceAgente = "A01", codicefiscale = args.Length > 0 ? args[0] : "RSSMRA80A01H501U", codiceMandato = "" };
            InfoClient info = new InfoClient() { codiceApplicazione = "MONITORAGGIO", codiceRete = "F" };
            Console.WriteLine("Servizio " + ws.Url + ", cliente " + chiave.codicefiscale);
            // Both calls take the period as two dd/MM/yyyy strings, and only the info part of each
            // reply is printed.
            Stampa("getVarPtfCli", ws.getVarPtfCli(chiave, "01/01/2020", "31/12/2020", info).info);
            Stampa("getContrattoGestioneMovimentoMon", ws.getContrattoGestioneMovimentoMon(chiave, "GP000123", "01/01/2020", "31/12/2020", "", info).info);
        }

        static void Stampa(string operazione, InfoServer info)
        {
            // Only the first entry of info.errors is read, so each reply is expected to carry at
            // least one entry.
            Console.WriteLine(operazione + ": codiceErrore " + info.errors[0].codiceErrore + " " + info.errors[0].descrizioneInterna);
        }
    }
}
