/*
 * Builds the periodic accompanying letter on the one-page template that LetteraBenvenuto prepares.
 * The base constructor creates the page, the empty text areas and the signature image, and this
 * constructor then fills them through settaCampi. The letter is dated with a configured
 * quarter-end date instead of the generation time, and the greeting and signature sit 5 points
 * higher than in the base layout. Calling writePDF afterwards renders the filled page into Data.
 */
using System;
using System.Configuration;

using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF;

using System.Globalization;
using PDFGeneratorLetteraBenvenuto;

public class LetteraAccompagnamentoPeriodico : LetteraBenvenuto
{

    /// <summary>
    /// Passes ristampa as false, so the base picks the signature image by rete rather than the
    /// reprint one.
    /// </summary>
    public LetteraAccompagnamentoPeriodico(string rete, int id, string testo, string nome, string cognome,string indirizzo, string appellativo,
                                    string obj, string firma,TipoContratto contract)
        : base(rete, id, testo, nome, cognome,indirizzo, false, appellativo, obj, firma,contract)
    {
        // Runs after the base constructor has created every text area and the signature image that
        // settaCampi writes to.
        this.settaCampi();
        nomeLettera = "LetteraAccettazionePeriodico" + id;
    }

    protected override void settaCampi()
    {

        // Three lines: appellativo, then nome and cognome joined by one space, then indirizzo,
        // which is not trimmed here.
        cliente.Text = this.appellativo.Trim() + "\r\n" + this.nome.Trim() + " " + this.cognome.Trim() + "\r\n" + this.indirizzo;

        int fontSize = Convert.ToInt32(ConfigurationManager.AppSettings["fontSize"]);
        float lenght = Font.TimesRoman.GetTextWidth(this.appellativo.Trim(), fontSize) > Font.TimesRoman.GetTextWidth(this.nome.Trim(), fontSize) ?
                    Font.TimesRoman.GetTextWidth(this.appellativo.Trim(), fontSize) : Font.TimesRoman.GetTextWidth(this.nome.Trim(), fontSize);


        lenght = lenght > Font.TimesRoman.GetTextWidth(this.cognome.Trim(), fontSize) ?
                 lenght : Font.TimesRoman.GetTextWidth(this.cognome.Trim(), fontSize);

        lenght = lenght > Font.TimesRoman.GetTextWidth(this.indirizzo.Trim(), fontSize) ?
         lenght : Font.TimesRoman.GetTextWidth(indirizzo, fontSize);



        System.Globalization.DateTimeFormatInfo dati = new System.Globalization.CultureInfo("it-IT", false).DateTimeFormat;
        // The setting is parsed with the Italian date format, so a numeric value is read day
        // first; the en-US thread culture set by the base does not change this parse.
        DateTime fineTrimestre = Convert.ToDateTime(ConfigurationManager.AppSettings["DataFineTrimestreCorrente_LetteraAccompagnamento"], dati);
        // The month is written out as a full Italian name because the same it-IT format is passed
        // to ToString.
        luogo.Text = "Torino, " + fineTrimestre.ToString("dd MMMM yyyy", dati);
       

        oggetto.Text = testoOggetto;
        corpo.Text = testo;
        saluti.Text = testoSaluti;

        // Both provider offsets are -5, so the greeting and the signature image move 5 points up
        // from where the base constructor placed them.
        saluti.Y += tp.LetteraAccompagnamentoPeriodicoSalutiYBonus;
        firma.Y += tp.LetteraAccompagnamentoPeriodicoFirmaYBonus;
    }

  
}
