/*
 * Describes one statement for ExecuteNonQueryMultipleTransaction: its SQL text or procedure name,
 * whether it is text or a stored procedure, and the Parametro list bound to it.
 */
using System.Collections.Generic;
using System.Data;
public class TransactionStatement
{
    private string _sqlstatement;
    private CommandType _statementtype;
    private List<Parametro> _paramlist;

    /// <summary>
    /// Starts as empty text, CommandType.Text and an empty list. The list has no setter, so it is
    /// never null and grows through addParametroToList or the returned list.
    /// </summary>
    public TransactionStatement()
    {
        _sqlstatement = "";
        _paramlist = new List<Parametro>();
        _statementtype = CommandType.Text;
    }
    public List<Parametro> ListaParametro
    {
        get
        {
            return this._paramlist;
        }
    }
    public string SqlStatement
    {
        get
        {
            return this._sqlstatement;
        }
        set
        {
            this._sqlstatement = value;
        }
    }
    
    public void addParametroToList(Parametro _parametro)
    {
        this._paramlist.Add(_parametro);
    }

    public CommandType StatementType
    {
        get
        {
            return this._statementtype;
        }
        set
        {
            this._statementtype = value;
        }
    }
}
