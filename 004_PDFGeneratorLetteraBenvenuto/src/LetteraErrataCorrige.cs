/*
 * Builds the errata-corrige letter with the same steps and layout as the periodic accompanying
 * letter. The base constructor prepares the template page and empty areas. settaCampi then fills
 * the client block, the quarter-end date line, subject, body and greeting, and moves the greeting
 * and signature 5 points up. Only the class and the prefix stored in nomeLettera differ.
 */
using System;
using System.Configuration;

using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF;

using System.Globalization;
using PDFGeneratorLetteraBenvenuto;

public class LetteraErrataCorrige : LetteraBenvenuto
{
    /// <summary>
    /// ristampa is false, so the signature image depends on rete.
    /// </summary>
    public LetteraErrataCorrige(string rete, int id, string testo, string nome, string cognome,string indirizzo, string appellativo,
                                   string obj, string firma,TipoContratto contract)
        : base(rete, id, testo, nome, cognome,indirizzo, false, appellativo, obj, firma, contract)
    {
        // Must follow the base constructor, which creates the areas and image this method fills
        // and moves.
        this.settaCampi();
        nomeLettera = "LetteraErrataCorrige" + id;
    }

    protected override void settaCampi()
    {

        cliente.Text = this.appellativo.Trim() + "\r\n" + this.nome.Trim() + " " + this.cognome.Trim() + "\r\n" + this.indirizzo;

        int fontSize = Convert.ToInt32(ConfigurationManager.AppSettings["fontSize"]);
        float lenght = Font.TimesRoman.GetTextWidth(this.appellativo.Trim(), fontSize) > Font.TimesRoman.GetTextWidth(this.nome.Trim(), fontSize) ?
                    Font.TimesRoman.GetTextWidth(this.appellativo.Trim(), fontSize) : Font.TimesRoman.GetTextWidth(this.nome.Trim(), fontSize);


        lenght = lenght > Font.TimesRoman.GetTextWidth(this.cognome.Trim(), fontSize) ?
                 lenght : Font.TimesRoman.GetTextWidth(this.cognome.Trim(), fontSize);

        lenght = lenght > Font.TimesRoman.GetTextWidth(this.indirizzo.Trim(), fontSize) ?
         lenght : Font.TimesRoman.GetTextWidth(indirizzo, fontSize);



        System.Globalization.DateTimeFormatInfo dati = new System.Globalization.CultureInfo("it-IT", false).DateTimeFormat;
        // Reads the same quarter-end setting as the periodic letter, parsed day first with the
        // Italian format. A value that is not a date throws FormatException during construction.
        DateTime fineTrimestre = Convert.ToDateTime(ConfigurationManager.AppSettings["DataFineTrimestreCorrente_LetteraAccompagnamento"], dati);
        luogo.Text = "Torino, " + fineTrimestre.ToString("dd MMMM yyyy", dati);
       

        oggetto.Text = testoOggetto;
        corpo.Text = testo;
        saluti.Text = testoSaluti;

        // Reuses the periodic letter's -5 offsets from the provider.
        saluti.Y += tp.LetteraAccompagnamentoPeriodicoSalutiYBonus;
        firma.Y += tp.LetteraAccompagnamentoPeriodicoFirmaYBonus;
    }
}
