using Xunit;

/// <summary>
/// 009 report sections (db/05_sections.sql): the DIAGNOSI and MONITORAGGIO models list every section code that
/// SezioneReport dispatches. The batch runs once with the configured schema and once periodic, and the PDFs of
/// the two clients are read back as text (the whole job of each model is in PDFGeneratorTests).
/// </summary>
public class SezioniTests : IClassFixture<SezioniTests.Report>
{
    private const string ClienteDiagnosi = "RSSMRA70A01L219X", ClienteMonitoraggio = "BNCLRA80B41F205Y";

    public class Report
    {
        public readonly int Esito, EsitoPeriodico;
        public readonly string Diagnosi, Monitoraggio, DiagnosiPeriodico, MonitoraggioPeriodico;

        public Report()
        {
            Esito = PDFGeneratorTests.Esegui("2");
            Diagnosi = PDFGeneratorTests.Testo(ClienteDiagnosi);
            Monitoraggio = PDFGeneratorTests.Testo(ClienteMonitoraggio);
            EsitoPeriodico = PDFGeneratorTests.Esegui("Periodico=1", "2");
            DiagnosiPeriodico = PDFGeneratorTests.Testo(ClienteDiagnosi);
            MonitoraggioPeriodico = PDFGeneratorTests.Testo(ClienteMonitoraggio);
        }
    }

    private readonly Report _report;

    public SezioniTests(Report report)
    {
        _report = report;
    }

    [Fact]
    public void Sezioni_DiagnosiEMonitoraggio_OgniModelloIlSuoRamo()
    {
        Assert.Equal(0, _report.Esito);
        // S47 (bank current accounts) loads nothing in a diagnosis and prints in a monitoring report
        Assert.DoesNotContain("Sezione S47", _report.Diagnosi);
        Assert.Contains("Sezione S47", _report.Monitoraggio);
        // S151: the monitoring layout keeps the credit-risk row and places the experience level of the client,
        // the diagnosis one puts the profile dates first
        Assert.Contains("Profilo bilanciato Rischio Mercato (VaR) massimo 50,00% Rischio Credito massimo", _report.Monitoraggio);
        Assert.Contains("Il livello di esperienza del cliente", _report.Monitoraggio);
        Assert.Contains("Profilo bilanciato Data di inizio validità del profilo", _report.Diagnosi);
        // credit-risk paragraphs of a diagnosis: the bank's issuers (S103) for the paragraph's intermediary
        Assert.Contains("Approfondimento Rischio Credito Emittente Issuer 1", _report.Diagnosi);
        // protected products (one paragraph per product) and bonus chapters of the monitoring report
        Assert.Contains("Linea Protetta Multiramo - contratto F000456-31", _report.Monitoraggio);
        Assert.Contains("Blue Protection - contratto F000456-32", _report.Monitoraggio);
        Assert.Contains("Bonus decimo anno", _report.Monitoraggio);
    }

    [Fact]
    public void Sezioni_Periodico_SchemaPeriodicoConLeSezioniDeiDatiPeriodici()
    {
        Assert.Equal(0, _report.EsitoPeriodico);
        // the sections that read the periodic figures of the client are in the periodic models only
        Assert.DoesNotContain("Sezione S80ALT", _report.Diagnosi);
        Assert.DoesNotContain("Aree monitorate", _report.Monitoraggio);
        Assert.Contains("Sezione S10", _report.DiagnosiPeriodico);
        Assert.Contains("Sezione S80ALT", _report.DiagnosiPeriodico);
        // one paragraph per monitored area, each with its own sections
        Assert.Contains("Aree monitorate", _report.MonitoraggioPeriodico);
        Assert.Contains("TOTALE LIQUIDITÀ 23.800,00", _report.MonitoraggioPeriodico);
        Assert.Contains("TOTALE INVESTIMENTO 20.600,00", _report.MonitoraggioPeriodico);
        Assert.Contains("Minus/plus valenza +600,00 €", _report.MonitoraggioPeriodico);
    }

    [Fact]
    public void Sezioni_PatrimonioFinanziario_SoloLoScartoDiArrotondamentoVaAllaClassePiuGrande()
    {
        // S32 and S163: classes of 50000, 30000 and 20000 and no third-party total; the gap is no rounding
        // remainder, so the largest class keeps its value and the total is the sum of the rows
        Assert.Contains("Sezione S32 Controvalore € Peso (%) Liquidità 50000,00 50 Obbligazionario 30000,00 30,00 Azionario 20000,00 20,00 Descrizione TOTALE 100.000,00 100,00", _report.Diagnosi);
        Assert.Contains("Sezione S163 100.000,00 100,00", _report.Monitoraggio);
        // S129: the movements carry their note asterisks and still count in the profit or loss
        Assert.Contains("Utile / Perdita (€) -28.000,00", _report.Monitoraggio);
    }

    [Fact]
    public void Sezioni_SenzaRighe_NeTitoloNeCorpo()
    {
        // S36 and S93 load nothing: neither their paragraph heading nor an index entry is printed
        Assert.Contains("Sezione S37", _report.Diagnosi);
        Assert.DoesNotContain("Sezione S36", _report.Diagnosi);
        Assert.DoesNotContain("Sezione S93", _report.Diagnosi);
    }
}
