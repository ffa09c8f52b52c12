using System.Configuration;
using System.Web.Services.Protocols;
using MonitoraggioMovimentazione_WS.MonitMovimentazione_WS;
using Xunit;

/// <summary>
/// The monitoring web-service client (010) against the SOAP stand-in stubs/WebServices, at the URL of the tests' App.config.
/// </summary>
public class MonitoraggioTests
{
    // read before any proxy exists: under Mono, in a second AppDomain (the test runner's), the first SoapHttpClientProtocol empties ConfigurationManager.AppSettings
    private static readonly string url = ConfigurationManager.AppSettings["wsUrlMonitoraggio"];
    private readonly MonitoraggioMovimentazione ws = new MonitoraggioMovimentazione() { Url = url };
    private readonly InfoClient info = new InfoClient() { codiceApplicazione = "TEST", codiceRete = "F" };

    static MonitoraggioTests() { }

    private static ChiaveCliente Chiave(string codicefiscale)
    {
        return new ChiaveCliente() { codiceRete = "F", codiceAgente = "A01", codicefiscale = codicefiscale, codiceMandato = "" };
    }

    [Fact]
    public void VariazionePortafoglioDiUnClienteNoto()
    {
        VarPtfCliRes res = ws.getVarPtfCli(Chiave("RSSMRA80A01H501U"), "01/01/2020", "31/12/2020", info);
        Assert.Equal(0, res.info.errors[0].codiceErrore);
    }

    [Fact]
    public void ClienteSconosciutoDaNessunDato()
    {
        ContrattoGestioneMovimentoRes res = ws.getContrattoGestioneMovimentoMon(Chiave("XXXXXX00X00X000X"), "GP000123", "01/01/2020", "31/12/2020", "", info);
        Assert.Equal(20, res.info.errors[0].codiceErrore);
    }

    [Fact]
    public void RichiestaSenzaParametriDaSoapException()
    {
        Assert.ThrowsAny<SoapException>(() => ws.getVarPtfCli(null, null, null, null));
    }
}
