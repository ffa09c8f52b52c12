/*
 * A plain settable DbParameter: each overridden property stores and returns its own backing field,
 * with no validation or conversion. DataAccess reads its name, type, direction, source column,
 * version and value and passes them to Database.AddParameter, so it never adds a Parametro to a
 * command directly.
 */
using System;
using System.Data.Common;
using System.Data;

public class Parametro : DbParameter
{
    private DbType _dbtype;
    private ParameterDirection _paramdirection;
    private bool _nullable;
    private string _paramName;
    private int _size;
    private string _sourceColumn;
    private bool _sourcecolumnnullmapping;
    private DataRowVersion _sourceversion;
    private object _value;

    /// <summary>
    /// Defaults are Input direction and the Current row version. The rest keep field defaults, so
    /// DbType starts as AnsiString (enum value 0), Size as 0 and Value as null.
    /// </summary>
    public Parametro()
    {
        _sourceversion = DataRowVersion.Current;
        _paramdirection =  ParameterDirection.Input;
    }
    
    public override DbType DbType
    {
        get
        {
            return _dbtype; 
        }
        set
        {
            _dbtype =  value; 
        }
    }

    public override ParameterDirection Direction
    {
        get
        {
            return _paramdirection; 
        }
        set
        {
            _paramdirection = value; 
        }
    }

    /// <summary>
    /// IsNullable, Size and SourceColumnNullMapping are stored, but DataAccess's AddParameter calls
    /// do not pass them on, so they have no effect there.
    /// </summary>
    public override bool IsNullable
    {
        get
        {
            return _nullable; 
        }
        set
        {
            _nullable = value; 
        }
    }

    public override string ParameterName
    {
        get
        {
            return _paramName;
        }
        set
        {
            _paramName =  value; 
        }
    }

    public override void ResetDbType()
    {
        throw new Exception("The method or operation is not implemented.");
    }

    public override int Size
    {
        get
        {
            return _size; 
        }
        set
        {
            _size = value; 
        }
    }

    public override string SourceColumn
    {
        get
        {
            return _sourceColumn; 
        }
        set
        {
            _sourceColumn = value; 
        }
    }

    public override bool SourceColumnNullMapping
    {
        get
        {
            return _sourcecolumnnullmapping; 
        }
        set
        {
            _sourcecolumnnullmapping = value; 
        }
    }

    public override DataRowVersion SourceVersion
    {
        get
        {
            return _sourceversion; 
        }
        set
        {
            _sourceversion = value; 
        }
    }

    public override object Value
    {
        get
        {
            return _value; 
        }
        set
        {
            _value = value; 
        }
    }
}
