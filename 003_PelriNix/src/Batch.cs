/*
 * Fills the staging tables in one pass. It empties them, runs the per-network steps for F and S,
 * and runs six client steps for each row of the configured client table. It then reads back the
 * contract table and runs the contract steps on each row. Every staging table name gets the same
 * suffix: "" for the real tables or "_TEST" for the test tables. The run returns the wrapper's
 * error count and wraps the whole pass in a LogDB entry.
 */
using System;
using System.Data;

namespace PelriNix
{
    // Il batch di staging: per le reti, per i clienti da elaborare e per i loro contratti chiama i
    // passi del Wrapper, che copiano le risposte dei servizi nelle tabelle di staging
    public class Batch
    {
        #region costanti
        // Suffisso delle tabelle di test
        const string SUFFISSO_TEST = "_TEST";
        // Tipi prodotto dei contratti che hanno un passo proprio
        const string TIPO_UNIT_LINKED = "UL";
        const string TIPO_CONTO_CORRENTE = "CC";
        // Tabelle riempite dal Wrapper, svuotate a ogni esecuzione
        static readonly string[] tabelleStaging = {
            "C6staging.SPB_NAC", "C6staging.SPB_PROF_RISCHIO", "C6staging.SPB_CLIENTI", "C6staging.SPB_MIFID",
            "C6staging.SPB_CONTR_SINTESI", "C6staging.SPB_PARTITE_VIAGG", "C6staging.SPB_PARTITE_VIAGG_DISINV",
            "C6staging.VAR_ADEGUATEZZA", "C6staging.SPB_ASS_UNIT", "C6staging.SPB_CONTOCORRENTE",
            "c6stagingperiodico.datiROL2" };
        /// <summary>
        /// Networks for the per-network steps, run in this order and passed to the wrapper as they
        /// are.
        /// </summary>
        static readonly string[] reti = { "F", "S" };
        #endregion

        #region avvio
        /// <summary>
        /// The empty suffix leaves every table name unchanged, so this run works on the real
        /// tables.
        /// </summary>
        public int StartBatch()
        {
            return Esegui("");
        }

        /// <summary>
        /// Example: with this suffix, C6staging.SPB_NAC is truncated as C6staging.SPB_NAC_TEST.
        /// </summary>
        public int StartBatchTest()
        {
            return Esegui(SUFFISSO_TEST);
        }
        #endregion

        #region esecuzione
        int Esegui(string suffisso)
        {
            DataAccess dataAccess = new DataAccess();
            Wrapper wrapper = new Wrapper(dataAccess);
            // Set before the first wrapper step, so the wrapper holds the suffix from its first
            // call onward.
            wrapper.pConf.isTableTest = suffisso;
            LogDB logDB = new LogDB();
            logDB.Function = "JALDANEXConsole";
            logDB.Note = suffisso;
            // Started before the truncation, so the entry spans the whole run; Note keeps the
            // suffix, which is empty on a real run.
            logDB.Start();

            // Every table is emptied before any step runs, so rows read later in this method were
            // written during this run.
            foreach (string tabella in tabelleStaging)
                dataAccess.Truncate(tabella + suffisso);

            foreach (string rete in reti)
            {
                wrapper.UtentiNac(rete);
                wrapper.ProfilazioneRischio(rete);
            }

            // The client table name takes no suffix, so real and test runs read the same clients.
            DataTable clienti = dataAccess.GetDati(wrapper.pConf.tabellaClienti, "CODAGENTE, CODICEFISCALE, PIVAFIDUCIARIA, RETE");
            foreach (DataRow cl in clienti.Rows)
            {
                string agente = Testo(cl["CODAGENTE"]);
                string cf = Testo(cl["CODICEFISCALE"]);
                string piva = Testo(cl["PIVAFIDUCIARIA"]);
                string rete = Testo(cl["RETE"]);
                wrapper.Clienti(agente, cf, piva, rete);
                wrapper.ProfiloMifid(agente, cf, piva, rete);
                wrapper.ContrattoSintesi(agente, cf, piva, rete);
                wrapper.PartiteViaggiantiInv(agente, cf, piva, rete);
                wrapper.PartiteViaggiantiDisInv(agente, cf, piva, rete);
                wrapper.VarAdeguatezza(agente, cf, piva, rete);
            }

            // This read must stay after the client loop: the table was emptied at the start and
            // now holds only rows written during this run.
            DataTable contratti = dataAccess.GetDati("C6staging.SPB_CONTR_SINTESI" + suffisso, "CODAGENTE, CODICEFISCALE, PIVAFIDUCIARIA, RETE, CODICECONTRATTO, CONTO, TIPOPRODOTTO");
            foreach (DataRow co in contratti.Rows)
            {
                string agente = Testo(co["CODAGENTE"]);
                string cf = Testo(co["CODICEFISCALE"]);
                string piva = Testo(co["PIVAFIDUCIARIA"]);
                string rete = Testo(co["RETE"]);
                string contratto = Testo(co["CODICECONTRATTO"]);
                // The match runs on the trimmed value, so " UL " still selects the unit-linked
                // step; any other type gets no product step.
                switch (Testo(co["TIPOPRODOTTO"]))
                {
                    case TIPO_UNIT_LINKED:
                        wrapper.ClienteContrattiAsul(agente, cf, piva, rete, contratto);
                        break;
                    case TIPO_CONTO_CORRENTE:
                        // The current-account step gets the CONTO value in place of the contract
                        // code.
                        wrapper.ContoCorrente(agente, cf, piva, rete, Testo(co["CONTO"]));
                        break;
                }
                // Runs for every contract, whatever its product type.
                wrapper.Rol(cf, rete, contratto);
            }

            // Stampa's result becomes the return value; isError is read only after Stampa to
            // choose the log type.
            int nerr = wrapper.Stampa();
            logDB.TypeLog = wrapper.isError ? "err" : "info";
            logDB.Finish();
            return nerr;
        }

        static string Testo(object valore)
        {
            // Example: " ABC " gives "ABC"; DBNull.Value gives "".
            return valore == DBNull.Value ? "" : valore.ToString().Trim();
        }
        #endregion
    }
}
