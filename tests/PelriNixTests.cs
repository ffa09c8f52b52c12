/*
 * Tests the web-service proxies with direct calls, then runs the staging batch as a child process
 * under mono in a temporary folder, where it writes its logs under log/. The tests read row counts
 * and values from the staging tables and check the text of those log files. Every service URL and
 * connection string comes from the test configuration file through Chiave, which all the database
 * helpers use. The counts in righeAttese are matched by position against tabelle, so the two
 * arrays must stay aligned.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// 003 PelriNix and 007 JALDANEXConsole: the six SOAP proxies against the stand-in stubs/WebServices, and the
/// staging batch run as its users run it (JALDANEXConsole.exe under Mono) on the stand-ins' data.
/// </summary>
public class PelriNixTests
{
    /// <summary>
    /// Order matters: the counts are compared position by position with righeAttese, and the
    /// test-table run appends _TEST to each name.
    /// </summary>
    private static readonly string[] tabelle = {
        "C6staging.SPB_NAC", "C6staging.SPB_PROF_RISCHIO", "C6staging.SPB_CLIENTI", "C6staging.SPB_MIFID",
        "C6staging.SPB_CONTR_SINTESI", "C6staging.SPB_PARTITE_VIAGG", "C6staging.SPB_PARTITE_VIAGG_DISINV",
        "C6staging.VAR_ADEGUATEZZA", "C6staging.SPB_ASS_UNIT", "C6staging.SPB_CONTOCORRENTE", "c6stagingperiodico.datiROL2" };

    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own folder and log files,
    /// created in the field initializer before the test body runs.
    /// </summary>
    private readonly string cartella = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "jaldanex" + Path.GetRandomFileName())).FullName;

    /// <summary>
    /// Rows that the stand-in's data (stubs/WebServices/dati.xml) gives for the clients of db/02_staging.sql.
    /// </summary>
    private static readonly int[] righeAttese = { 3, 3, 3, 2, 5, 1, 1, 3, 2, 2, 5 };

    [Fact]
    public void ISeiProxyChiamanoLoStandIn()
    {
        // Each proxy gets its URL from the config file just before the call, replacing the one
        // built into the proxy.
        PelriNix.WsAnag.PBRes pb = new PelriNix.WsAnag.Anagrafica() { Url = Chiave("wsUrlAnagrafica") }.getUtenteNac("PELRINIX", new PelriNix.WsAnag.InfoClient() { codiceRete = "F" });
        Assert.Equal(7301, pb.info.versioneDatabaseJALDANEX);
        Assert.Equal("A001", pb.pb.subordinati[0].subordinati[0].codiceAgente);
        Assert.Single(new PelriNix.WsProf.Profilazione() { Url = Chiave("wsUrlProfilazione") }.getProfili(new PelriNix.WsProf.InfoClient() { codiceRete = "S" }).tuttiProfili);
        PelriNix.WsGp.ContrattoSintesiperClienteRes cs = new PelriNix.WsGp.GlobalPosition() { Url = Chiave("wsUrlGlobalPosition") }.getContrattoSintesiperCliente(
            new PelriNix.WsGp.ChiaveCliente() { codicefiscale = "RSSMRA80A01H501U", codiceRete = "F" }, new PelriNix.WsGp.InfoClient() { codiceRete = "F" });
        Assert.Equal(0, cs.info.errors[0].codiceErrore);
        // The contract codes must come back in exactly this order.
        Assert.Equal(new[] { "FN0001", "UL0001", "CC0001" }, cs.tuttiContrattiSintesi.Select(c => c.codiceContratto));
        PelriNix.WsRicCli.ListaClienteRes lc = new PelriNix.WsRicCli.RicercaCliente() { Url = Chiave("wsUrlRicercaCliente") }.getListaClienti(new PelriNix.WsRicCli.ChiavePB(),
            new[] { new PelriNix.WsRicCli.ChiaveCliente() { codicefiscale = "01234567890", codiceMandato = "M0001" } }, "", new PelriNix.WsRicCli.InfoClient());
        Assert.Equal("S", lc.allListaCliente[0].fiducianteMonoMandatario);
        PelriNix.WsAdeg.SimulazioneRes sim = new PelriNix.WsAdeg.Adeguatezza() { Url = Chiave("wsUrlAdeguatezza") }.Simulazione(new PelriNix.WsAdeg.TipoDettaglioContratto[0],
            new PelriNix.WsAdeg.ChiaveCliente() { CodiceFiscale = "RSSMRA80A01H501U" }, new PelriNix.WsAdeg.InfoClient());
        Assert.Equal(3.75, sim.ValoriSimulazione[0].VARIniziale);
        Assert.Contains("<statoRol>ATTIVO</statoRol>", new PelriNix.wsRol.EltaraOnLineWSSessionService() { Url = Chiave("wsUrlRol") }.getDatiRol("RSSMRA80A01H501U", "F", "UL0001"));
    }

    [Fact]
    public void IlBatchRiempieLeTabelleDiStaging()
    {
        // Without arguments the production staging tables are written.
        Assert.Equal(0, Esegui());
        Assert.Equal(righeAttese, tabelle.Select(Conta));
        Assert.Equal(new DateTime(1980, 1, 1), Righe("SELECT DATADINASCITA FROM C6staging.SPB_CLIENTI WHERE CODICEFISCALE = 'RSSMRA80A01H501U'").Rows[0][0]);
        Assert.Equal(4200.5m, Righe("SELECT SaldoContabile FROM C6staging.SPB_CONTOCORRENTE WHERE CodiceContratto = 'CC0001'").Rows[0][0]);
        Assert.Equal("S", Righe("SELECT FiduMulitMand FROM C6staging.VAR_ADEGUATEZZA WHERE cod_fiscale = 'FF@M0001'").Rows[0][0]);
        // Sorted before comparing, because the query has no ORDER BY.
        Assert.Equal(new[] { "UL01", "UL02" }, Righe("SELECT CODICESOTTOPRODOTTO FROM C6staging.SPB_ASS_UNIT").Rows.Cast<DataRow>().Select(r => (string)r[0]).OrderBy(x => x));
        Assert.Equal("ATTIVO", Righe("SELECT STATOROL FROM c6stagingperiodico.datiROL2 WHERE CODCONTRATTO = 'UL0001'").Rows[0][0]);
        // the client that the services don't know (code 20) is a warning, not an error
        Assert.Contains("ContrattoSintesi", Log("Warning_" + DateTime.Now.Day));
        Assert.Contains("codicefiscale=GLLNNA90D45L219K", Log("Warning_" + DateTime.Now.Day));
        // The general log is named after the year, and " Err=0 " is the summary this test expects
        // after a run without errors.
        Assert.Contains(" Err=0 ", Log(DateTime.Now.Year.ToString()));
    }

    [Fact]
    public void IlBatchDiTestScriveSoloLeTabelleDiTest()
    {
        // Counts taken before the run; with the T argument they must stay the same while each
        // _TEST table reaches the expected counts.
        int[] prima = tabelle.Select(Conta).ToArray();
        Assert.Equal(0, Esegui("T"));
        Assert.Equal(prima, tabelle.Select(Conta));
        Assert.Equal(righeAttese, tabelle.Select(t => Conta(t + "_TEST")));
        Assert.Contains(" su TabTest ", Log(DateTime.Now.Year.ToString()));
    }

    [Fact]
    public void UnErroreDelServizioFaFallireIlProgramma()
    {
        // A client added only for this test, whose service error must make the run end with a
        // nonzero code, unlike the unknown client that only produces a warning.
        Esegui_Sql("INSERT INTO C6staging.CLIENTI_DA_ELABORARE (CODAGENTE, CODICEFISCALE, PIVAFIDUCIARIA, RETE) VALUES ('A003', 'VRDLGU70B02F205X', '', 'F')");
        try
        {
            Assert.NotEqual(0, Esegui());
            // This error log is named by the bare day number, with no Warning_ prefix.
            Assert.Contains("ContrattoSintesi", Log(DateTime.Now.Day.ToString()));
            Assert.Contains("codicefiscale=VRDLGU70B02F205X", Log(DateTime.Now.Day.ToString()));
        }
        finally
        {
            Esegui_Sql("DELETE FROM C6staging.CLIENTI_DA_ELABORARE WHERE CODICEFISCALE = 'VRDLGU70B02F205X'");
        }
    }

    /// <summary>
    /// Runs the program in its own folder (logs under log/) and gives its exit code.
    /// </summary>
    private int Esegui(params string[] args)
    {
        // Created before each run; Log reads the program's files from this folder.
        Directory.CreateDirectory(Path.Combine(cartella, "log"));
        // The executable path is quoted so a base directory containing spaces stays one argument;
        // the other arguments are joined with spaces.
        ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JALDANEXConsole.exe") + "\" " + string.Join(" ", args))
        {
            UseShellExecute = false,
            RedirectStandardError = true,
            WorkingDirectory = cartella,
        };
        using (Process p = Process.Start(psi))
        {
            // Standard error is drained before waiting, so a full pipe cannot stall the program.
            p.StandardError.ReadToEnd();
            p.WaitForExit();
            return p.ExitCode;
        }
    }

    private string Log(string nome)
    {
        string path = Path.Combine(cartella, "log", nome + ".txt");
        // A missing log gives an empty string, so a Contains check fails with an assertion message
        // instead of a file exception.
        return File.Exists(path) ? File.ReadAllText(path) : "";
    }

    /// <summary>
    /// A key of the tests' appSettings, read from the file: under Mono, once a proxy has read its Settings,
    /// ConfigurationManager.AppSettings is empty in the test runner's AppDomain.
    /// </summary>
    private static string Chiave(string chiave)
    {
        // Reads the file on every call; a key that is missing gives a null setting, and reading
        // its Value throws.
        return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[chiave].Value;
    }

    private static DataTable Righe(string sql)
    {
        DataTable dt = new DataTable();
        // SqlDataAdapter opens and closes the connection on its own during Fill.
        new SqlDataAdapter(sql, Chiave("DBsql")).Fill(dt);
        return dt;
    }

    private static int Conta(string tabella)
    {
        // COUNT(*) always returns exactly one row, so Rows[0][0] is always present.
        return Convert.ToInt32(Righe("SELECT COUNT(*) FROM " + tabella).Rows[0][0]);
    }

    private static void Esegui_Sql(string sql)
    {
        using (SqlConnection cn = new SqlConnection(Chiave("DBsql")))
        {
            cn.Open();
            // The using block closes the connection even when the statement throws.
            new SqlCommand(sql, cn).ExecuteNonQuery();
        }
    }
}
