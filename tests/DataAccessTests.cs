/*
 * Checks the data access layer against the log database, as a static call and as a DataAccessDE
 * instance. A stored procedure that fails must surface as DataBaseException holding the command
 * text and the SqlException. The instance test first adds a document with
 * LogFilePDFTests.NuovoPdf, writes a log entry for it, then reads it back by procedure and by
 * plain SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DataAccessLayer;
using Xunit;

/// <summary>
/// 006 DataAccess and DataAccessDE on the SQL Server stand-in, with the log database of db/01_log.sql.
/// </summary>
public class DataAccessTests
{
    /// <summary>
    /// Pairs alternating arguments, so ("Tipo", 5, "IDImage", id) gives two parameters; an odd
    /// count throws on the missing value.
    /// </summary>
    private static List<Parametro> Parametri(params object[] nomiValori)
    {
        List<Parametro> lp = new List<Parametro>();
        for (int i = 0; i < nomiValori.Length; i += 2)
        {
            Parametro p = new Parametro();
            p.ParameterName = (string)nomiValori[i];
            p.Value = nomiValori[i + 1];
            lp.Add(p);
        }
        return lp;
    }

    [Fact]
    public void ExecuteDataTableStoredProcedure_ProceduraCheFallisce_DataBaseExceptionConLaProcedura()
    {
        // The text given as IDImage is what makes the procedure fail.
        DataBaseException ex = Assert.Throws<DataBaseException>(() => DataAccess.ExecuteDataTableStoredProcedure(DBProvider.GenericaC6,
            "dbo.readLogPDF", Parametri("Rete", "f", "IDImage", "non un numero", "cf", "x")));
        Assert.Equal("dbo.readLogPDF", ex.CommandText);
        Assert.IsType<SqlException>(ex.Eccezione);
    }

    [Fact]
    public void DataAccessDE_ProceduraETesto_SulDatabaseDellaConnessione()
    {
        // A random id keeps this run's rows apart from those of earlier runs.
        int id = new Random().Next(1000, int.MaxValue);
        LogFilePDFTests.NuovoPdf("GenericaC6Connection", id);
        using (DataAccessDE dal = new DataAccessDE(DBProvider.GenericaC6))
        {
            Assert.Equal(1, dal.ExecuteNonQueryStoredProcedure(DBProvider.GenericaC6, "dbo.writeLogPDF", Parametri("Applicativo", "test", "Tipo", 5, "IDImage", id, "Nome", "anna")));
            DataTable log = dal.ExecuteDataTableStoredProcedure(DBProvider.GenericaC6, "dbo.readLogPDF", Parametri("Rete", null, "IDImage", id, "cf", null));
            DataTable eventi = dal.ExecuteDataTableSqlStatement(DBProvider.GenericaC6, "SELECT Evento FROM EventiLog WHERE Tipo = @Tipo", Parametri("Tipo", 5));

            Assert.Equal("anna", ((DataRow)Assert.Single(log.Rows))["Nome"]);
            // The event text read with the log entry must match the text EventiLog holds for type
            // 5.
            Assert.Equal(eventi.Rows[0]["Evento"], log.Rows[0]["Evento"]);
        }
    }
}
