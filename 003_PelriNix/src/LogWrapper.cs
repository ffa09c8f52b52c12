using System;

namespace PelriNix
{
    // Esito di un passo del Wrapper (una chiamata WS e il suo inserimento), letto da Stampa
    public class LogWrapper
    {
        public string Nome = "";
        public DateTime dtInizio;
        public DateTime dtFineWs;
        public DateTime dtFineInsert;
        public string codiceAgente = "";
        public string codicefiscale = "";
        public string pivafiduciaria = "";
        public string codiceRete = "";
        public string altroVal = "";
        public string warning = "";
        // "A" log annuale, "M" log mensile, altrimenti log giornaliero
        public string tipofile = "";
        public Exception exception = null;
        public int RigheWs;
        public int RigheDb;
        public int RigheRp;
        public int RichWsAnag;
        public int RichWsProf;
        public int RichWsGp;
        public int RichWsAdeg;
        public int RichWsRicCli;
        public int RichWsRol;
    }
}
