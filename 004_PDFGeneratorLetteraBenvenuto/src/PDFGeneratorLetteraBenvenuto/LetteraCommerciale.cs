/*
 * Represents one page of a letter. Both leggiDaDB overloads in GestoreLettera build one per row
 * read, with the row's pagina as PageNumber, and componiLetteraCommerciale renders each.
 * settaCampi fills the client block, place and date, subject, body and greeting as the acceptance
 * letters do. The constructor then records the page number and adds the signature and greeting
 * elements to the document's first page only when PageNumber is 1.
 */
using System;
using System.Globalization;
using ceTe.DynamicPDF;
using System.Configuration;

namespace PDFGeneratorLetteraBenvenuto
{
    public class LetteraCommerciale : LetteraBenvenuto
    {
        /// <summary>
        /// Comes from the pagina column. Only the value 1 changes the layout.
        /// </summary>
        public int PageNumber { get; set; }

        public LetteraCommerciale(String rete, int id, String testo, String nome, String cognome,
                    String indirizzo, String appellativo, String obj, String firma, TipoContratto contract, int pageNumber)
            : base(rete, id, testo, nome, cognome, indirizzo, false, appellativo, obj, firma, contract)
        {
            settaCampi();
            nomeLettera = "LetteraCommerciale" + id;

            PageNumber = pageNumber;
            // The base constructor tested PageNumber before it was set: page 1 gets its signature
            // and greeting here.
            if (PageNumber == 1) { lettera.Pages[0].Elements.Add(this.firma); lettera.Pages[0].Elements.Add(saluti); }
        }

        /// <summary>
        /// Reads fontSize, where a missing key converts to 0, and OffsetFirmaAttivazioneSei, which
        /// must exist for Split to run.
        /// </summary>
        protected override void settaCampi()
        {
            //Imposta i campi che compaiono sulla lettera
            cliente.Text = appellativo.Trim() + "\r\n" + nome.Trim() + " " + cognome.Trim() + "\r\n" + indirizzo;
            int fontSize = Convert.ToInt32(ConfigurationManager.AppSettings["fontSize"]);
            // maxLine becomes the widest of the four client strings in Times Roman at fontSize.
            float maxLine = Font.TimesRoman.GetTextWidth(appellativo.Trim(), fontSize) > Font.TimesRoman.GetTextWidth(nome.Trim(), fontSize) ? Font.TimesRoman.GetTextWidth(appellativo.Trim(), fontSize) : Font.TimesRoman.GetTextWidth(nome.Trim(), fontSize);
            maxLine = maxLine > Font.TimesRoman.GetTextWidth(cognome.Trim(), fontSize) ? maxLine : Font.TimesRoman.GetTextWidth(cognome.Trim(), fontSize);
            maxLine = maxLine > Font.TimesRoman.GetTextWidth(indirizzo.Trim(), fontSize) ? maxLine : Font.TimesRoman.GetTextWidth(indirizzo, fontSize);

            DateTimeFormatInfo dtfi = new CultureInfo("it-IT", false).DateTimeFormat;
            luogo.Text = "Torino, " + dataGenerazione.ToString("dd MMMM yyyy", new CultureInfo("it-IT", false).DateTimeFormat);
            oggetto.Text = testoOggetto;
            corpo.Text = testo;
            String[] offsetSalutoInitialRight = ConfigurationManager.AppSettings["OffsetFirmaAttivazioneSei"].Split(',');
            saluti.Text = testoSaluti;
        }
    }
}
