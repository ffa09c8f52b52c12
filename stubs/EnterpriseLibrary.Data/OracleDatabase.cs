// Stand-in for Microsoft Enterprise Library Data (not served): OracleDatabase. No Oracle server can
// run here, so its commands run over System.Data.SqlClient against the SQL Server stand-in, like
// SqlDatabase; the program's SQL for this provider is T-SQL. Parameter names stay as given.
using System.Data.SqlClient;

namespace Microsoft.Practices.EnterpriseLibrary.Data.Oracle
{
    public class OracleDatabase : Database
    {
        public OracleDatabase(string connectionString)
            : base(connectionString, SqlClientFactory.Instance)
        {
        }
    }
}
