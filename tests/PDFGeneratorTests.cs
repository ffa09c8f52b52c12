using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

/// <summary>
/// 009 report batch: PDFGenerator.exe run as its users run it, from a working folder with the fonts and
/// templates, with its own configuration (a copy, for the settings a test changes), on the reports
/// database (db/04_reports.sql), the letters (db/03) and the PDF log (db/01).
/// </summary>
public class PDFGeneratorTests
{
    private const string Diagnosi = "RSSMRA70A01L219X", Monitoraggio = "BNCLRA80B41F205Y";

    /// <summary>
    /// Runs the batch with the given app settings changed ("key=value"; a number alone caps the
    /// clients) and returns its exit code.
    /// </summary>
    internal static int Esegui(params string[] argomenti)
    {
        string cartella = Path.Combine(Path.GetTempPath(), "PDFGenerator" + Guid.NewGuid().ToString("N"));
        string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../009_PDFGenerator/bin/Debug"));
        Directory.CreateDirectory(cartella);
        foreach (string f in Directory.GetFiles(bin))
            File.Copy(f, Path.Combine(cartella, Path.GetFileName(f)));
        foreach (string f in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory).Where(f => f.EndsWith(".ttf") || f.EndsWith(".png") || f.EndsWith(".jpg") || f.EndsWith("TemplateGenerator.xml") || f.EndsWith("TemplateLettera.pdf")))
            File.Copy(f, Path.Combine(cartella, Path.GetFileName(f)), true);
        string config = Path.Combine(cartella, "PDFGenerator.exe.config");
        XDocument xml = XDocument.Load(config);
        foreach (string[] kv in argomenti.Where(a => a.Contains("=")).Select(a => a.Split('=')))
            xml.Descendants("add").Single(e => (string)e.Attribute("key") == kv[0]).SetAttributeValue("value", kv[1]);
        xml.Save(config);

        ProcessStartInfo psi = new ProcessStartInfo("mono", "PDFGenerator.exe " + string.Join(" ", argomenti.Where(a => !a.Contains("="))))
        { WorkingDirectory = cartella, UseShellExecute = false, RedirectStandardOutput = true };
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (Process p = Process.Start(psi))
        {
            p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Directory.Delete(cartella, true);
            return p.ExitCode;
        }
    }

    private static object Valore(string sql, string cf)
    {
        return LogFilePDFTests.Esegui("SqlServerConnection", sql, new SqlParameter("@cf", cf));
    }

    /// <summary>
    /// The insertion log entries (EventLog.Inserimento) of a PDF id after the given log entry.
    /// </summary>
    private static int Inserimenti(int id, int dopo)
    {
        return Convert.ToInt32(LogFilePDFTests.Esegui("GenericaC6Connection", "SELECT COUNT(*) FROM LogPDF WHERE Tipo = 7 AND IDImage = " + id + " AND IDLog > " + dopo));
    }

    private static int UltimoLog()
    {
        return Convert.ToInt32(LogFilePDFTests.Esegui("GenericaC6Connection", "SELECT COALESCE(MAX(IDLog), 0) FROM LogPDF"));
    }

    private static int UltimoReport(string cf)
    {
        return Convert.ToInt32(Valore("SELECT COALESCE(MAX(idReport), 0) FROM C6Mart.PDF_REPORT WHERE CodiceFiscale = @cf", cf));
    }

    /// <summary>
    /// The text of the client's last stored PDF, through pdftotext (poppler-utils).
    /// </summary>
    internal static string Testo(string cf)
    {
        return LettereTests.TestoPdf((byte[])Valore("SELECT img FROM C6Mart.PDF_REPORT WHERE CodiceFiscale = @cf ORDER BY idReport DESC LIMIT 1", cf));
    }

    [Fact]
    public void Batch_DiagnosiEMonitoraggio_PdfNelDBLoggatoEClienteElaborato()
    {
        int primaD = UltimoReport(Diagnosi), primaM = UltimoReport(Monitoraggio), log = UltimoLog();

        Assert.Equal(0, Esegui("2"));

        foreach (string cf in new[] { Diagnosi, Monitoraggio })
        {
            int id = UltimoReport(cf);
            Assert.True(id > (cf == Diagnosi ? primaD : primaM));
            Assert.Equal(1, Inserimenti(id, log));
            Assert.Equal(10, Convert.ToInt32(Valore("SELECT stato FROM C6MartPeriodico.CRUSCOTTO_ELABORAZIONI WHERE codicefiscale = @cf", cf)));
        }
        string diagnosi = Testo(Diagnosi), monitoraggio = Testo(Monitoraggio);
        Assert.Contains("Oggetto: benvenuto nel servizio di consulenza", diagnosi);
        Assert.Contains("REPORT DIAGNOSI", diagnosi);
        Assert.Contains("Mario Rossi (RSSMRA70A01L219X)", diagnosi);
        Assert.Contains("TOTALE 405.000,00 100,00", diagnosi);
        Assert.Contains("Fondo Azionario Europa", diagnosi);
        Assert.Contains("Avvertenze e Glossario", diagnosi);
        Assert.Contains("REPORT MONITORAGGIO", monitoraggio);
        Assert.Contains("Banca Alfa IT60X0542811101000000123456", monitoraggio);
        // the monitoring index fills two pages, so its first chapter and paragraph are on page 4
        Assert.Contains("Laura Bianchi 4 4 5", monitoraggio);
    }

    [Fact]
    public void Batch_ClienteCheFallisce_ScartatoConIlMessaggioEGliAltriElaborati()
    {
        // a client of a network without templates, first in the list: its report cannot be drawn
        const string Scartato = "NSSCLN00A01H501Z";
        LogFilePDFTests.Esegui("SqlServerConnection", "INSERT INTO C6Mart.CLIENTI_REPORT SELECT 0, 'X', NomeRete, Agente, CognomeAgente, NomeAgente, IndirizzoAgente, CapAgente, CittaAgente, TelefonoAgente, @cf, " +
            "CognomeCliente, NomeCliente, ProfiloIsAct, PatrimonioNonRappresentabile, PartiteViaggiantiInv, PartiteViaggiantiDisinv, ContoCorrente, Patrimonioaltroctv, Patrimonioimmobiliarectv, Patrimonioterzictv, " +
            "PatrimonioTerziContoCorrente, PatrimonioterzictvAlNettoContoCorrente, Patrimoniobancaeltaractv, patrimoniobancaeltaractvalnettocontocorrente, NumeroIntermediari, RisorseNonAssociate, VaRRisorseNonAssociate, " +
            "CoperturaRisorseNonAssociate, VaRTotaleRisorseFinanziarie, CoperturaTotaleRisorseFinanziarie, Tip_Contratto, Contrattoold, NoMonitoraggio, flagnqp, flagprlrde, Flgprof, flagpg, IdReportPDFDiagnosi, " +
            "IdReportPDFMonitoraggio, CodiceContratto, idReportDiagnosi, idModelloDiagnosi, descrizioneDiagnosi, idReportMonitoraggio, idModelloMonitoraggio, descrizioneMonitoraggio, adesioneSuccessivaAvanzato " +
            "FROM C6Mart.CLIENTI_REPORT WHERE codiceFiscale = 'RSSMRA70A01L219X'", new SqlParameter("@cf", Scartato));
        try
        {
            int prima = UltimoReport("VRDGPP65C15H501Z"), primaScartato = UltimoReport(Scartato);

            Assert.Equal(1, Esegui());

            Assert.NotEqual(10, Convert.ToInt32(Valore("SELECT stato FROM C6MartPeriodico.CRUSCOTTO_ELABORAZIONI WHERE codicefiscale = @cf", Scartato)));
            Assert.Contains("Cliente: " + Scartato, (string)Valore("SELECT errormessage FROM C6MartPeriodico.CRUSCOTTO_ELABORAZIONI WHERE codicefiscale = @cf", Scartato));
            Assert.Equal(primaScartato, UltimoReport(Scartato));
            // the clients after it still get their reports
            Assert.True(UltimoReport("VRDGPP65C15H501Z") > prima);
        }
        finally
        {
            LogFilePDFTests.Esegui("SqlServerConnection", "DELETE FROM C6Mart.CLIENTI_REPORT WHERE codiceFiscale = @cf", new SqlParameter("@cf", Scartato));
        }
    }

    [Fact]
    public void Batch_Periodico_LeggeLoSchemaPeriodicoELaLetteraTrimestrale()
    {
        int prima = UltimoReport(Diagnosi), log = UltimoLog();

        Assert.Equal(0, Esegui("Periodico=1", "1"));

        int id = UltimoReport(Diagnosi);
        Assert.True(id > prima);
        string testo = Testo(Diagnosi);
        Assert.Contains("Oggetto: il suo report trimestrale", testo);
        Assert.Contains("Il patrimonio nel trimestre", testo);
        // periodic reports are handed over with their contract and wealth, and get no insertion log
        Assert.Equal("S000123 135000.00", Valore("SELECT CONCAT(CodiceContratto, ' ', RFA) FROM C6Mart.PDF_FTP WHERE idReport = " + id + " AND CodiceFiscale = @cf", Diagnosi));
        Assert.Equal(0, Inserimenti(id, log));
    }
}
