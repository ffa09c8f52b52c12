using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using LogFilePDF;
using Xunit;

/// <summary>
/// 001 LogFilePDF: log entries written and read back through GestoreLogPDF, on the SQL Server stand-in
/// and the databases of db/01_log.sql. Each test adds its own PDF with a new id.
/// </summary>
public class LogFilePDFTests
{
    private const string Rete = "anna.rossi", Cf = "RSSNNA80A41H501X";

    /// <summary>
    /// Adds the PDF id, owned by Anna Rossi, to the documents of the database of a connection string.
    /// </summary>
    internal static void NuovoPdf(string connessione, int id)
    {
        Esegui(connessione, "INSERT INTO StoricoDocumenti (IDImage, Rete, CodiceFiscale, Nome, Cognome) VALUES (@id, @rete, @cf, 'anna', 'rossi')",
            new SqlParameter("@id", id), new SqlParameter("@rete", Rete), new SqlParameter("@cf", Cf));
    }

    internal static object Esegui(string connessione, string sql, params SqlParameter[] parametri)
    {
        using (SqlConnection c = new SqlConnection(ConfigurationManager.ConnectionStrings[connessione].ConnectionString))
        {
            c.Open();
            SqlCommand cmd = new SqlCommand(sql, c);
            cmd.Parameters.AddRange(parametri);
            return cmd.ExecuteScalar();
        }
    }

    private static TabellaLog[] Leggi(int id)
    {
        GestoreLogPDF lettore = new GestoreLogPDF(id);
        lettore.Rete = Rete;
        lettore.Cf = Cf;
        return lettore.leggiLog();
    }

    private static void LeggiNelDominio()
    {
        AppDomain d = AppDomain.CurrentDomain;
        d.SetData("eventi", Leggi((int)d.GetData("id")).Select(t => t.Evento).ToArray());
    }

    [Fact]
    public void ScriviLog_DuePdf_RileggeEventoUtenteEDataDelPdf()
    {
        int id = new Random().Next(1000, int.MaxValue);
        NuovoPdf("GenericaC6Connection", id);

        // the entry keeps who triggered it, not the PDF's owner
        new GestoreLogPDF("luca", "verdi", Rete, "pb", Cf, id).scriviLog(EventLog.SELECTA_RistampaReport);
        new GestoreLogPDF("anna", "rossi", Rete, "pb", Cf).scriviLog(EventLog.C6_LetteraAccompagnamento);

        // the entry without PDF id is stored with a null IDImage
        Assert.Equal("4 LogFilePDF", Esegui("GenericaC6Connection",
            "SELECT CONCAT(Tipo, ' ', Applicativo) FROM LogPDF WHERE IDImage IS NULL ORDER BY IDLog DESC LIMIT 1"));
        TabellaLog riga = Assert.Single(Leggi(id));
        Assert.Equal("Ristampa automatica (generazione su Selecta)", riga.Evento);
        Assert.Equal("luca verdi", riga.Utente);
        Assert.Equal(DateTime.Now.ToShortDateString(), riga.Data);
    }

    [Fact]
    public void LeggiLog_Periodico1_LeggeDalDatabasePeriodico()
    {
        int id = new Random().Next(1000, int.MaxValue);
        NuovoPdf("GenericaC6Connection", id);
        NuovoPdf("PeriodicoConnection", id);
        new GestoreLogPDF("anna", "rossi", Rete, "pb", Cf, id).scriviLog(EventLog.C6_GenerazioneAutomaticaDiagnosiIniziale);
        Esegui("PeriodicoConnection", "INSERT INTO LogPDF (Tipo, IDImage, Rete, CodiceFiscale) VALUES (2, @id, @rete, @cf)",
            new SqlParameter("@id", id), new SqlParameter("@rete", Rete), new SqlParameter("@cf", Cf));

        // The same read in an application domain whose configuration says Periodico=1.
        string config = Path.Combine(Path.GetTempPath(), "periodico" + id + ".config");
        File.WriteAllText(config, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
            .Replace("key=\"Periodico\" value=\"0\"", "key=\"Periodico\" value=\"1\""));
        AppDomain dominio = AppDomain.CreateDomain("Periodico", null,
            new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
        try
        {
            dominio.SetData("id", id);
            dominio.DoCallBack(LeggiNelDominio);
            Assert.Equal(new[] { "Generazione automatica report diagnostico periodico su C6" }, (string[])dominio.GetData("eventi"));
        }
        finally
        {
            AppDomain.Unload(dominio);
            File.Delete(config);
        }
        Assert.Equal("Generazione automatica diagnosi iniziale su C6", Assert.Single(Leggi(id)).Evento);
    }
}
