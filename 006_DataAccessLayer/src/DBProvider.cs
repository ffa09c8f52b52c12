/// <summary>
/// Values are set explicitly, so reordering members keeps their numbers.
/// </summary>
public enum DBProvider
{
    Oracle = 0,
    SqlServer = 1,
    SqlServerStampeC6 = 2,
    SqlServerReportModeler = 3,
    SqlServerConsulenzaBase = 4,
    SqlServerConsulenzaEvoluta = 5,
    SqlServerCatalogoProdotti = 6,
    SqlServerWebTemplateReportModeler = 7,
    SqlServerReportArchive = 8,
    SqlServerConsulenzaUnica = 9,
}
