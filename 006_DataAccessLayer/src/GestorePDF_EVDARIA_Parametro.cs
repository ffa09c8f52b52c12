/*
 * DbParameter implementation whose properties store and return values in private fields without
 * validation, so it can carry a parameter description (name, DbType, direction, source column and
 * version, value) to the library's AddParameter. A new instance starts as an Input parameter with
 * DataRowVersion.Current; the other fields keep their type defaults, for example Size 0,
 * IsNullable false and a null name and value.
 */
using System;

using System.Data.Common;
using System.Data;

public class GestorePDF_EVDARIA_Parametro : DbParameter 
    {

        DbType _dbtype;
        ParameterDirection _paramdirection;
        bool _nullable;       
        string _paramName;
        int _size;
        string _sourceColumn;
        bool _sourcecolumnnullmapping;
        DataRowVersion _sourceversion;
        object _value;

        

        public override DbType DbType
        {
            get
            {
                return _dbtype;
            }
            set
            {
                _dbtype = value;
            }
        }

        public override System.Data.ParameterDirection Direction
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
        /// IsNullable and Size are stored, but the AddParameter call in
        /// DataAccess_GestorePDF_EVDARIA passes neither of them on.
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
                _paramName = value;
            }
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

        public override void ResetDbType()
        {
            throw new Exception("The method or operation is not implemented.");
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

        public override System.Data.DataRowVersion SourceVersion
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

        /// <summary>
        /// Value is kept as given, with no conversion to DbType, so a mismatch only shows up when
        /// the database executes the command.
        /// </summary>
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

        /// <summary>
        /// Input and Current are set explicitly because the zero value of neither enum is one of
        /// those members.
        /// </summary>
        public GestorePDF_EVDARIA_Parametro()
        {
            this._sourceversion = DataRowVersion.Current;
            this._paramdirection = ParameterDirection.Input;
        }





    }
