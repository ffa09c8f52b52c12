using System;
using System.Collections.Generic;
using System.Web;

/// <summary>
/// Carries the context of a failed database call: the command text, its parameters, an optional SQL
/// file name and a connection string. The cause is kept only in Eccezione, and the base Exception
/// gets no message and no inner exception.
/// </summary>
public class DataBaseException_GestorePDF_EVDARIA : Exception
{
    private string _sqlFileName;
    private List<GestorePDF_EVDARIA_Parametro> _parameters;
    private String _commandText;
    private String _connectionString;
    private Exception _eccezione;

    /// <summary>
    /// Proprietà SqlFileName
    /// </summary>
    public string SqlFileName
    {
        get { return _sqlFileName; }
        set { _sqlFileName = value; }
    }

    /// <summary>
    /// Proprietà Parameters
    /// </summary>
    public List<GestorePDF_EVDARIA_Parametro> Parameters
    {
        get { return _parameters; }
        set { _parameters = value; }
    }

    /// <summary>
    /// Proprietà CommandText
    /// </summary>
    public String CommandText
    {
        get { return _commandText; }
        set { _commandText = value; }
    }

    /// <summary>
    /// Proprietà ConnectionStringWithoutCredentials
    /// </summary>
    public String ConnectionStringWithoutCredentials
    {
        get { return _connectionString; }
        set { _connectionString = value; }
    }

    /// <summary>
    /// Proprietà Eccezione
    /// </summary>
    public Exception Eccezione
    {
        get { return _eccezione; }
        set { _eccezione = value; }
    }

    /// <summary>
    /// Costruttore di DateBaseException con tre parametri
    /// </summary>
    public DataBaseException_GestorePDF_EVDARIA(Exception ex, String connectionString, String commandText)
    {
        // Every constructor chains here. The others then set SqlFileName or Parameters, so the
        // form that takes a parameter list without a file name leaves SqlFileName null.
        _eccezione = ex;
        _connectionString = connectionString;
        _commandText = commandText;
    }

    /// <summary>
    /// Costruttore di DateBaseException con quattro parametri
    /// </summary>
    public DataBaseException_GestorePDF_EVDARIA(Exception ex, String connectionString, String commandText, String sqlFileName) :
        this(ex, connectionString, commandText) { _sqlFileName = sqlFileName; }

    /// <summary>
    /// Costruttore di DateBaseException con cinque parametri
    /// </summary>
    public DataBaseException_GestorePDF_EVDARIA(Exception ex, String connectionString, String commandText, String sqlFileName, List<GestorePDF_EVDARIA_Parametro> parameters) :
        this(ex, connectionString, commandText, sqlFileName) { _parameters = parameters; }

    /// <summary>
    /// Costruttore di DateBaseException con quattro parametri
    /// </summary>
    public DataBaseException_GestorePDF_EVDARIA(Exception ex, String connectionString, String commandText, List<GestorePDF_EVDARIA_Parametro> parameters) :
       this(ex, connectionString, commandText) { _parameters = parameters; }

}
