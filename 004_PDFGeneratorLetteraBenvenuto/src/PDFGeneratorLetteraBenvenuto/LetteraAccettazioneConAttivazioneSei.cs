/*
 * Fills the text elements of a letter for GestoreLettera codes 1, 2, 200, 201, 204, 205. The
 * constructor hands its values, with false, to the base, then runs settaCampi and sets nomeLettera
 * to the class name followed by id.
 */
using System;
using System.Globalization;
using ceTe.DynamicPDF;
using System.Configuration;

namespace PDFGeneratorLetteraBenvenuto
{
    public class LetteraAccettazioneConAttivazioneSei : LetteraBenvenuto
    {
        public LetteraAccettazioneConAttivazioneSei(String rete, int id, String testo, String nome, String cognome,
                    String indirizzo, String appellativo, String obj, String firma, TipoContratto contract)
            : base(rete, id, testo, nome, cognome, indirizzo, false, appellativo, obj, firma, contract)
        { settaCampi(); nomeLettera = "LetteraAccettazioneConAttivazioneSei" + id; }


        /// <summary>
        /// Both app settings are read here. A missing fontSize converts to 0, and a missing
        /// OffsetFirmaAttivazioneSei makes Split throw.
        /// </summary>
        protected override void settaCampi()
        {
            //Imposta i campi che compaiono sulla lettera
            cliente.Text = appellativo.Trim() + "\r\n" + nome.Trim() + " " + cognome.Trim() + "\r\n" + indirizzo;
            int fontSize = Convert.ToInt32(ConfigurationManager.AppSettings["fontSize"]);
            // Keeps the larger width at each step, so maxLine is the widest client line in Times
            // Roman at fontSize.
            float maxLine = Font.TimesRoman.GetTextWidth(appellativo.Trim(), fontSize) > Font.TimesRoman.GetTextWidth(nome.Trim(), fontSize) ? Font.TimesRoman.GetTextWidth(appellativo.Trim(), fontSize) : Font.TimesRoman.GetTextWidth(nome.Trim(), fontSize);
            maxLine = maxLine > Font.TimesRoman.GetTextWidth(cognome.Trim(), fontSize) ? maxLine : Font.TimesRoman.GetTextWidth(cognome.Trim(), fontSize);
            maxLine = maxLine > Font.TimesRoman.GetTextWidth(indirizzo.Trim(), fontSize) ? maxLine : Font.TimesRoman.GetTextWidth(indirizzo, fontSize);

            DateTimeFormatInfo dtfi = new CultureInfo("it-IT", false).DateTimeFormat;
            // The date after "Torino, " uses the it-IT format: two-digit day, full month name,
            // four-digit year.
            luogo.Text = "Torino, " + dataGenerazione.ToString("dd MMMM yyyy", new CultureInfo("it-IT", false).DateTimeFormat);
            oggetto.Text = testoOggetto;
            corpo.Text = testo;
            String[] offsetSalutoInitialRight = ConfigurationManager.AppSettings["OffsetFirmaAttivazioneSei"].Split(',');
            saluti.Text = testoSaluti;
        } 

    }
}
