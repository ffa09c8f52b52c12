// Example: writes the letters of 004 as PDF files in the working folder, through GestoreLettera as 009 calls it:
// a welcome letter, a reprint, a periodic cover letter, the commercial letters (one file a page) and an errata corrige.
// Usage: ./start.sh Lettere   (the services of scripts/services.sh, the fonts and template of scripts/fonts.sh)
using System;
using System.Collections.Generic;
using System.IO;
using DataAccessLayer;
using LetteraAccompagnamento;
using PDFGeneratorLetteraBenvenuto;

namespace Lettere
{
    class Program
    {
        static void Main(string[] args)
        {
            using (DataAccessDE dataAccess = new DataAccessDE(DBProvider.SqlServer))
            {
                GestoreLettera gestore = new GestoreLettera(dataAccess);

                gestore.RestGestoreLettera();
                Scrivi("Benvenuto.pdf", gestore.componiLetteraBenvenuto("RSSMRA70A01L219X", "S", TipoLettera.Benvenuto, TipoContratto.Affluent, TipoReport.Diagnosi, false));

                gestore.RestGestoreLettera();
                Scrivi("Ristampa.pdf", gestore.componiLetteraBenvenuto("VRDGPP65C15H501Z", "S", TipoLettera.RistampaLettera, TipoContratto.Old, TipoReport.Diagnosi, false));

                gestore.RestGestoreLettera();
                Scrivi("Accompagnamento.pdf", gestore.componiLetteraAccompagnamento("BNCLRA80B41F205Y", "F", TipoContratto.Private, TipoReport.Trimestrale, false));

                gestore.RestGestoreLettera();
                List<byte[]> pagine = gestore.componiLetteraCommerciale("BNCLRA80B41F205Y", "F", TipoLettera.CommercialeAccompagnamento, TipoContratto.Private, TipoReport.Diagnosi, false);
                for (int i = 0; i < pagine.Count; i++) Scrivi("Commerciale" + (i + 1) + ".pdf", pagine[i]);

                gestore.RestGestoreLettera();
                Scrivi("ErrataCorrige.pdf", gestore.componiLetteraErrataCorrige("BNCLRA80B41F205Y", "F", TipoContratto.Private, TipoReport.Trimestrale, false));
            }
        }

        static void Scrivi(string file, byte[] pdf)
        {
            File.WriteAllBytes(file, pdf);
            Console.WriteLine(Path.GetFullPath(file) + ": " + pdf.Length + " byte");
        }
    }
}
