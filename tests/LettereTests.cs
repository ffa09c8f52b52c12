/*
 * Composes letters through GestoreLettera over a DataAccessDE on the SqlServer provider and checks
 * the PDF text extracted by pdftotext. The constructor calls RestGestoreLettera before every test,
 * since xUnit makes a new instance for each one. Most tests read a single page with Testo and look
 * for client, address and database text. The others check gestore.testout, where each letter
 * composed appends a space, the tax code, a space, the network, a space and a letter code.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using DataAccessLayer;
using LetteraAccompagnamento;
using PDFGeneratorLetteraBenvenuto;
using Xunit;

/// <summary>
/// The letters of 004 through GestoreLettera, as 009 calls it, on the letters database (db/03_letters.sql).
/// </summary>
public class LettereTests
{
    /// <summary>
    /// An instance field, so every test gets its own GestoreLettera and connection.
    /// </summary>
    private readonly GestoreLettera gestore = new GestoreLettera(new DataAccessDE(DBProvider.SqlServer));

    public LettereTests() { gestore.RestGestoreLettera(); }

    /// <summary>
    /// The text of a PDF, through pdftotext (poppler-utils): words one space apart, a form feed after each page.
    /// </summary>
    internal static string TestoPdf(byte[] pdf)
    {
        // The "- -" arguments make pdftotext read the PDF from standard input and write the text
        // to standard output.
        ProcessStartInfo psi = new ProcessStartInfo("pdftotext", "- -") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
        using (Process p = Process.Start(psi))
        {
            p.StandardInput.BaseStream.Write(pdf, 0, pdf.Length);
            // Closing input marks the end of the PDF so pdftotext can finish and close its output.
            p.StandardInput.Close();
            string testo = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            // Spaces and newlines collapse to single spaces so phrases wrapped across lines still
            // match; form feeds stay as page markers.
            return string.Join(" ", testo.Split(new[] { ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }
    }

    /// <summary>
    /// The text of a one-page PDF.
    /// </summary>
    private static string Testo(byte[] pdf)
    {
        string testo = TestoPdf(pdf);
        // pdftotext puts a form feed after each page, so a one-page text such as "a b\f" splits
        // into two pieces, and Length - 1 gives 1.
        Assert.Equal(1, testo.Split('\f').Length - 1);
        return testo;
    }

    [Fact]
    public void LetteraBenvenuto_PortaClienteEdIndirizzoETestoDelDB()
    {
        string testo = Testo(gestore.componiLetteraBenvenuto("RSSMRA70A01L219X", "S", TipoLettera.Benvenuto, TipoContratto.Affluent, TipoReport.Diagnosi, false));
        Assert.Contains("Gentile Signor Mario Rossi Via Roma 1 10121 Torino (TO)", testo);
        Assert.Contains("Oggetto: benvenuto nel servizio di consulenza", testo);
        Assert.Contains("in materia di investimenti, di collocamento e di distribuzione.", testo);
    }

    [Fact]
    public void LetteraBenvenuto_ClienteProfessionale_ProlungaLaFrase()
    {
        // Passing true for the professional client lengthens the closing phrase.
        string testo = Testo(gestore.componiLetteraBenvenuto("RSSMRA70A01L219X", "S", TipoLettera.Benvenuto, TipoContratto.Old, TipoReport.Diagnosi, true));
        Assert.Contains("di collocamento e di distribuzione per i clienti professionali.", testo);
    }

    [Fact]
    public void Ristampa_PortaRelazioneClientelaELaData()
    {
        string testo = Testo(gestore.componiLetteraBenvenuto("VRDGPP65C15H501Z", "S", TipoLettera.RistampaLettera, TipoContratto.Private, TipoReport.Diagnosi, false));
        Assert.Contains("Giuseppe Verdi Piazza Navona 5 00186 Roma", testo);
        // The date is taken when the test runs, so it matches a letter composed on the same day.
        Assert.Contains("Relazione Clientela Torino, " + DateTime.Now.ToString("dd/MM/yyyy"), testo);
        Assert.Contains("Oggetto: ristampa della lettera di benvenuto", testo);
    }

    [Fact]
    public void LetteraAccompagnamento_PortaLaDataDiFineTrimestre()
    {
        string testo = Testo(gestore.componiLetteraAccompagnamento("BNCLRA80B41F205Y", "F", TipoContratto.Private, TipoReport.Trimestrale, false));
        Assert.Contains("Laura Bianchi Corso Buenos Aires 12 20124 Milano (MI)", testo);
        Assert.Contains("Torino, 31 dicembre 2026", testo);
        Assert.Contains("Oggetto: il suo report trimestrale", testo);
    }

    [Fact]
    public void LetteraCommerciale_UnPdfPerPagina()
    {
        // The commercial letter returns one PDF per page instead of a single document.
        List<byte[]> pagine = gestore.componiLetteraCommerciale("BNCLRA80B41F205Y", "F", TipoLettera.CommercialeAccompagnamento, TipoContratto.Private, TipoReport.Diagnosi, false);
        Assert.Equal(2, pagine.Count);
        Assert.Contains("Laura Bianchi", Testo(pagine[0]));
        Assert.Contains("Direzione Commerciale", Testo(pagine[0]));
        Assert.Contains("Le soluzioni in sintesi", Testo(pagine[1]));
        // The signature appears on the first page only.
        Assert.DoesNotContain("Direzione Commerciale", Testo(pagine[1]));
        // Both pages append the same triple, each preceded by a space.
        Assert.Equal(" BNCLRA80B41F205Y F 301 BNCLRA80B41F205Y F 301", gestore.testout);
    }

    [Fact]
    public void ErrataCorrige_PortaClienteETestoDelDB()
    {
        string testo = Testo(gestore.componiLetteraErrataCorrige("BNCLRA80B41F205Y", "F", TipoContratto.Private, TipoReport.Trimestrale, false));
        Assert.Contains("Laura Bianchi", testo);
        Assert.Contains("Oggetto: errata corrige", testo);
        // Only the last triple is checked.
        Assert.EndsWith(" 601", gestore.testout);
    }

    [Theory]
    [InlineData(TipoLettera.Benvenuto, TipoContratto.Old, "RSSMRA70A01L219X", "S", 302)]
    [InlineData(TipoLettera.Benvenuto, TipoContratto.Affluent, "BNCLRA80B41F205Y", "F", 303)]
    [InlineData(TipoLettera.PrimaAdesione, TipoContratto.Private, "RSSMRA70A01L219X", "S", 306)]
    [InlineData(TipoLettera.PrimaAdesione, TipoContratto.Private, "BNCLRA80B41F205Y", "F", 307)]
    [InlineData(TipoLettera.RistampaLettera, TipoContratto.Private, "RSSMRA70A01L219X", "S", 5)]
    [InlineData(TipoLettera.RistampaLettera, TipoContratto.Old, "BNCLRA80B41F205Y", "F", 6)]
    public void CodiceLettera_PerTipoContrattoERete(TipoLettera tipo, TipoContratto contratto, string cf, string rete, int codice)
    {
        gestore.componiLetteraBenvenuto(cf, rete, tipo, contratto, TipoReport.Diagnosi, false);
        // The inline data give the code expected for each combination of letter type, contract and
        // network.
        Assert.Equal(" " + cf + " " + rete + " " + codice, gestore.testout);
    }

    [Fact]
    public void ContrattoSenzaLettera_FinisceNellErroreDelCodice()
    {
        // The call with a GPF contract is expected to throw, yet testout already holds code 0 for
        // it.
        Assert.Throws<NullReferenceException>(() => gestore.componiLetteraBenvenuto("RSSMRA70A01L219X", "S", TipoLettera.Benvenuto, TipoContratto.GPF, TipoReport.Diagnosi, false));
        Assert.Equal(" RSSMRA70A01L219X S 0", gestore.testout);
    }
}
