/*
 * Builds the reprint letter. Passing ristampa as true makes the base use the reprint signature
 * image, and this constructor then shifts and resizes the base text areas by configured offsets
 * before filling them. Each offset setting is a comma-separated list read by position. The areas
 * are adjusted before settaCampi, so the text lands in the final rectangles.
 */
using System;
using System.Configuration;

using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF;


/// <summary>
/// Has no access modifier, so it is internal to its assembly.
/// </summary>
class LetteraRistampa : LetteraBenvenuto
{

    public LetteraRistampa(string rete, int id, string testo, string nome, string cognome,string indirizzo, string appellativo,
                                    string obj, string firma,TipoContratto contract)
                                    : base(rete, id, testo, nome, cognome,indirizzo, true, appellativo, obj, firma, contract)
    {

        // Only the fourth part is used, as extra height for the client block, so the setting needs
        // at least four parts.
        string[] pos = ConfigurationManager.AppSettings["OffSetLetteraRistampaCliente"].Split(',');
        cliente.Height += Convert.ToInt32(pos[3]);

        string[] pos1 = ConfigurationManager.AppSettings["OffSetLetteraRistampaOggetto"].Split(',');
        // Width is set, not added: the subject becomes as wide as the client block plus the third
        // part, and it moves down by the second part.
        this.oggetto.Width = cliente.Width + Convert.ToInt32(pos1[2]);
        this.oggetto.Y += Convert.ToInt32(pos1[1]);

        string[] offluogo = ConfigurationManager.AppSettings["OffSetLetteraRistampaLuogo"].Split(',');
        this.luogo.Y += Convert.ToInt32(offluogo[1]);

        // The second part both moves the body down and makes it taller by the same amount, and the
        // third part widens it. For example, 0,20,10 moves it 20 down and makes it 20 taller and
        // 10 wider.
        string[] offcorpo = ConfigurationManager.AppSettings["OffSetLetteraRistampaCorpo"].Split(',');
        this.corpo.Height += Convert.ToInt32(offcorpo[1]);
        this.corpo.Width += Convert.ToInt32(offcorpo[2]);
        this.corpo.Y += Convert.ToInt32(offcorpo[1]);

        string[] offsalut = ConfigurationManager.AppSettings["OffsetLetteraRistampaSaluti"].Split(',');
        // Parsed as floats under the en-US thread culture, so decimals use a point. The parts are
        // x, y and width offsets.
        this.saluti.X += Convert.ToSingle(offsalut[0]);
        this.saluti.Y += Convert.ToSingle(offsalut[1]);
        this.saluti.Width += Convert.ToSingle(offsalut[2]);

        this.settaCampi();
        nomeLettera = "LetteraRistampa" + id;
    }


    /// <summary>
    /// Unlike the other letters, every client line is trimmed. The place line has a bold heading
    /// followed by the generation date as dd/MM/yyyy rather than a configured date.
    /// </summary>
    protected override void settaCampi()
    {
        //Clienti
        cliente.Text = this.appellativo.Trim() + "\r\n" + this.nome.Trim() + " " + this.cognome.Trim() + "\r\n" + this.indirizzo.Trim();


        int fontSize = Convert.ToInt32(ConfigurationManager.AppSettings["fontSize"]);
        float lenght = Font.TimesRoman.GetTextWidth(this.appellativo.Trim(), fontSize) > Font.TimesRoman.GetTextWidth(this.nome.Trim(), fontSize) ?
                    Font.TimesRoman.GetTextWidth(this.appellativo.Trim(), fontSize) : Font.TimesRoman.GetTextWidth(this.nome.Trim(), fontSize);


        lenght = lenght > Font.TimesRoman.GetTextWidth(this.cognome.Trim(), fontSize) ?
                 lenght : Font.TimesRoman.GetTextWidth(this.cognome.Trim(), fontSize);

        lenght = lenght > Font.TimesRoman.GetTextWidth(this.indirizzo.Trim(), fontSize) ?
         lenght : Font.TimesRoman.GetTextWidth(this.indirizzo.Trim(), fontSize);


        float lx0 = (float)(cliente.Width + cliente.X);
        //Luogo
        luogo.Text = "<B>Relazione Clientela</B>\r\nTorino, " + dataGenerazione.ToString("dd/MM/yyyy");


        oggetto.Text = testoOggetto;
        corpo.Text = testo;
        saluti.Text = testoSaluti;

        // Moves the signature by this setting's x and y on top of the base position. The base
        // computed that y before the saluti offsets above were applied, so the signature does not
        // follow them.
        string[] datifirma = ConfigurationManager.AppSettings["OffsetFirmaRistampa"].Split(',');
        firma.X += Convert.ToSingle(datifirma[0]);
        firma.Y += Convert.ToSingle(datifirma[1]);

    }

}
