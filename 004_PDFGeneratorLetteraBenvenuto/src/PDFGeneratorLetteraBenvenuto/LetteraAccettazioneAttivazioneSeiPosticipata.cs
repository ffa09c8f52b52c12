/*
 * Fills the text elements of a letter for GestoreLettera codes 3, 4, 202, 203, 206, 207, 302, 303,
 * 306 and 307. The constructor passes its values, with false, to the base, then calls settaCampi,
 * then sets nomeLettera to the class name followed by id.
 */
using System;
using System.Globalization;
using ceTe.DynamicPDF;
using System.Configuration;

namespace PDFGeneratorLetteraBenvenuto
{
    class LetteraAccettazioneAttivazioneSeiPosticipata : LetteraBenvenuto
    {
        public LetteraAccettazioneAttivazioneSeiPosticipata(String rete, int id, String testo, String nome, String cognome,
                    String indirizzo, String appellativo, String obj, String firma, TipoContratto contract)
            : base(rete, id, testo, nome, cognome, indirizzo, false, appellativo, obj, firma, contract)
        { settaCampi(); nomeLettera = "LetteraAccettazioneAttivazioneSeiPosticipata" + id; }

        /// <summary>
        /// Convert.ToInt32 gives 0 when fontSize is missing. OffsetFirmaPostSei must exist, because
        /// Split on a missing key throws.
        /// </summary>
        protected override void settaCampi()
        {
            //Imposta i campi che compaiono sulla lettera
            cliente.Text = appellativo.Trim() + "\r\n" + nome.Trim() + " " + cognome.Trim() + "\r\n" + indirizzo;
            int fontSize = Convert.ToInt32(ConfigurationManager.AppSettings["fontSize"]);
            // maxLine ends as the widest of appellativo, nome, cognome and indirizzo in Times
            // Roman at fontSize; the last one is measured untrimmed.
            float maxLine = Font.TimesRoman.GetTextWidth(appellativo.Trim(), fontSize) > Font.TimesRoman.GetTextWidth(nome.Trim(), fontSize) ? Font.TimesRoman.GetTextWidth(appellativo.Trim(), fontSize) : Font.TimesRoman.GetTextWidth(nome.Trim(), fontSize);
            maxLine = maxLine > Font.TimesRoman.GetTextWidth(cognome.Trim(), fontSize) ? maxLine : Font.TimesRoman.GetTextWidth(cognome.Trim(), fontSize);
            maxLine = maxLine > Font.TimesRoman.GetTextWidth(indirizzo.Trim(), fontSize) ? maxLine : Font.TimesRoman.GetTextWidth(indirizzo, fontSize);

            DateTimeFormatInfo dtfi = new CultureInfo("it-IT", false).DateTimeFormat;
            // Gives "Torino, " then dataGenerazione as a two-digit day, the full Italian month
            // name and a four-digit year.
            luogo.Text = "Torino, " + dataGenerazione.ToString("dd MMMM yyyy", new CultureInfo("it-IT", false).DateTimeFormat);
            oggetto.Text = testoOggetto;
            corpo.Text = testo;
            String[] offsetSalutoInitialRight = ConfigurationManager.AppSettings["OffsetFirmaPostSei"].Split(',');
            saluti.Text = testoSaluti;
        }
    }
}
