/// <summary>
/// Names the databases callers can request. The spellings SQLServer, MSSQL, MS_SQL_SERVER, SQL,
/// DBSqlServer and SqlManager all have the value 1, so they compare equal to SqlServer and fall
/// into its switch cases.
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
    GenericaC6 = 10,
    Periodico = 11,
    OLEDB = 12,
    Mart = 13,
    FIN = 14,
    Finanziario = 15,
    BancaDati = 16,
    ConnectionString_C6MartPeriodico_NewSqlClient = 17,
    // Other spellings of SqlServer used by the callers.
    SQLServer = SqlServer,
    MSSQL = SqlServer,
    MS_SQL_SERVER = SqlServer,
    SQL = SqlServer,
    DBSqlServer = SqlServer,
    SqlManager = SqlServer,
}
