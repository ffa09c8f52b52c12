// Stand-in for Microsoft Enterprise Library Data (not served): SqlDatabase over System.Data.SqlClient.
using System.Data.SqlClient;

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
    public class SqlDatabase : Database
    {
        public SqlDatabase(string connectionString)
            : base(connectionString, SqlClientFactory.Instance)
        {
        }

        /// <summary>
        /// SQL Server parameter names carry the @ prefix, as 006 relies on when it reads @RETURN.
        /// </summary>
        protected override string BuildParameterName(string name)
        {
            return name.StartsWith("@") ? name : "@" + name;
        }
    }
}
