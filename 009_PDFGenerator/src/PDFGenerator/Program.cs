using System;
using System.Collections.Generic;
using PDFGenerator.BusinessLayer;

namespace PDFGenerator
{
    /// <summary>
    /// Report batch: reads the clients to process, builds each client's reports and records the
    /// client as processed or, when a report fails, as rejected with the message. The first
    /// argument, when given, caps the number of clients read. Exit code 1 when a client was
    /// rejected.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Stato scritto in GESTIONE_SCARTI_CRUSCOTTO per un cliente scartato (10 = elaborato).
        /// </summary>
        private const int StatoScartato = 20;

        static int Main(string[] args)
        {
            int numero = args.Length > 0 ? int.Parse(args[0]) : int.MaxValue;
            List<DataThread> dataThreads = new List<DataThread>();
            using (UtilityBusinessLayer utility = new UtilityBusinessLayer())
            {
                utility.obtainDataThreadsAsync(dataThreads, numero).Wait();
            }

            int scartati = 0;
            foreach (DataThread dataThread in dataThreads)
            {
                try
                {
                    // One report per kind the client has, each on its own copy of the thread;
                    // TipoReport selects the kind by its description.
                    foreach (ReportType reportType in dataThread.ReportsType)
                    {
                        DataThread dt = (DataThread)dataThread.Clone();
                        dt.TipoReport = reportType.Descrizione.ToUpper();
                        new GeneratorePDF(new List<SessionStruct>(), dt).Create();
                    }
                    GstSrtPDFGnr.ScriviElaboratiNelDB(dataThread.CodiceFiscale, dataThread.Rete);
                    Console.WriteLine("Elaborato: " + dataThread.CodiceFiscale + " " + dataThread.Rete);
                }
                catch (Exception ex)
                {
                    scartati++;
                    GstSrtPDFGnr.ScriviScartiNelDB(dataThread.CodiceFiscale, dataThread.Rete, StatoScartato, ex.Message);
                    Console.WriteLine("Scartato: " + dataThread.CodiceFiscale + " " + dataThread.Rete + " " + ex.Message);
                }
            }
            Console.WriteLine((dataThreads.Count - scartati) + " clienti elaborati, " + scartati + " scartati");
            return scartati > 0 ? 1 : 0;
        }
    }
}
