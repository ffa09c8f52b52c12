/*
 * Runs the DTSXRunner executable under mono as a separate process and checks its output lines.
 * Each test writes fake package files whose root element carries the ExecResult to report. It
 * builds package entries with Voce and passes them to Esegui, which writes the packages
 * configuration, runs the program to the end and strips each line's bracketed time prefix. The
 * tests cover execution order, stopping or continuing after a failure, an entry without
 * configurationFile, and a missing package file.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// DTSXRunner run as its users run it: the program with a packages file, under Mono.
/// </summary>
public class DTSXRunnerTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own randomly named folder
    /// under the temp path; nothing here deletes it afterwards.
    /// </summary>
    private readonly string cartella = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dtsx" + Path.GetRandomFileName())).FullName;

    /// <summary>
    /// Writes a minimal package whose ExecResult attribute is the outcome the program should
    /// report, and returns its full path for use in an entry.
    /// </summary>
    private string Pacchetto(string nome, string esito)
    {
        string path = Path.Combine(cartella, nome);
        File.WriteAllText(path, "<Package ExecResult=\"" + esito + "\" />");
        return path;
    }

    /// <summary>
    /// Builds one package element; continua "1" lets the run go on after this package fails, and
    /// configurazione defaults to an empty attribute, which differs from leaving the attribute out.
    /// </summary>
    private static string Voce(string path, int priorita, string continua = "0", string configurazione = "")
    {
        return "<package absolutePath=\"" + path + "\" continueOnError=\"" + continua + "\" executionPriority=\"" + priorita + "\" configurationFile=\"" + configurazione + "\" />";
    }

    /// <summary>
    /// Runs the program and gives its lines without the time prefix.
    /// </summary>
    private List<string> Esegui(params string[] voci)
    {
        string config = Path.Combine(cartella, "DTSXPackagesConfiguration.xml");
        File.WriteAllText(config, "<configurator>" + string.Join("", voci) + "</configurator>");
        ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "DTSXRunner.exe") + "\" \"" + config + "\"")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardInput = true,
        };
        using (Process p = Process.Start(psi))
        {
            // Closing standard input at once gives the program end of input, so any read it makes
            // returns instead of blocking the test.
            p.StandardInput.Close();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            // Only lines that start with "[" after trimming are kept, and everything up to and
            // including the first "]" is cut, so the expected strings start right after the
            // bracket.
            return output.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("[")).Select(l => l.Substring(l.IndexOf(']') + 1)).ToList();
        }
    }

    [Fact]
    public void RunsPackagesByPriorityThenPath()
    {
        // b is written before a and both get priority 2, so a running before b shows that ties are
        // broken by path and not by write or entry order.
        string b = Pacchetto("b.dtsx", "Success"), a = Pacchetto("a.dtsx", "Success"), c = Pacchetto("c.dtsx", "Completion");
        string conf = Path.Combine(cartella, "c.dtsConfig");
        File.WriteAllText(conf, "<DTSConfiguration />");

        // The entries are listed out of order; c has the lowest priority number and must run
        // first.
        List<string> righe = Esegui(Voce(c, 1, configurazione: conf), Voce(b, 2), Voce(a, 2));

        Assert.Equal(new[] {
            "Executing package: " + c, "Executing package successeded! Result: DTSER_COMPLETION",
            "Executing package: " + a, "Executing package successeded! Result: DTSER_SUCCESS",
            "Executing package: " + b, "Executing package successeded! Result: DTSER_SUCCESS" }, righe.Take(6));
        // The seventh line is the final summary, and only its start is checked.
        Assert.StartsWith("Process succeeded", righe[6]);
    }

    [Fact]
    public void FailedPackageStopsTheRunUnlessContinueOnError()
    {
        string ko = Pacchetto("ko.dtsx", "Failure"), ok = Pacchetto("ok.dtsx", "Success");

        // With continueOnError "1" on the failing package, the next package still runs and the
        // whole run ends as succeeded.
        List<string> continua = Esegui(Voce(ko, 1, "1"), Voce(ok, 2));
        Assert.Contains("Executing package: " + ok, continua);
        Assert.StartsWith("Process succeeded", continua.Last());

        // The same entries without continueOnError make the run stop at the failure, before the
        // second package.
        List<string> ferma = Esegui(Voce(ko, 1), Voce(ok, 2));
        Assert.DoesNotContain("Executing package: " + ok, ferma);
        Assert.Contains("Execution stopped due to an error in " + ko, ferma);
        Assert.StartsWith("Process FAILED!", ferma.Last());
    }

    [Fact]
    public void ElementWithoutConfigurationFileIsRun()
    {
        string a = Pacchetto("a.dtsx", "Failure");

        // Written by hand because Voce always emits a configurationFile attribute.
        List<string> righe = Esegui("<package absolutePath=\"" + a + "\" continueOnError=\"0\" executionPriority=\"1\" />");

        Assert.Contains("Executing package: " + a, righe);
        Assert.StartsWith("Process FAILED!", righe.Last());
    }

    [Fact]
    public void MissingPackageFileCountsAsFailure()
    {
        // This path is never written, so the package file does not exist.
        string mancante = Path.Combine(cartella, "mancante.dtsx");

        List<string> righe = Esegui(Voce(mancante, 1), Voce(Pacchetto("a.dtsx", "Success"), 2));

        Assert.Contains("Execution stopped due to an error in " + mancante, righe);
        Assert.StartsWith("Process FAILED!", righe.Last());
    }
}
