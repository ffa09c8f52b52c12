/*
 * Wraps one SQL Server connection, read from the "DBsql" app setting, behind a single
 * SqlDataAdapter whose select text each read method rewrites before use. GetNewTable returns an
 * empty table with a named table's schema and prepares an insert command, so rows added to it can
 * be written back through Update. GetDati reads whole tables or chosen columns into fresh tables,
 * and Truncate empties a table. InsertLog and UpdateLog record the start and end of a named run in
 * LOG_ESECUZIONE, so InsertLog must run before UpdateLog for the same name.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;
using System.Xml.Serialization;

namespace PelriNix
{
    public class DataAccess
    {
        /// <summary>
        /// Shared by all methods; Truncate and the log methods also borrow its SelectCommand
        /// connection.
        /// </summary>
        private SqlDataAdapter da = null;
        private DataSet dataset = new DataSet();

        public DataAccess()
        {
            // The select text starts empty, and each method sets CommandText before the adapter
            // runs.
            da = new SqlDataAdapter("", ConfigurationSettings.AppSettings["DBsql"].ToString());
        }
        public DataTable GetNewTable(string tableName)
        {
            // Apro la tabella sulla base del nome restituendone lo schema, fallo la prima volta
            if (dataset.Tables.Count == 0 || !dataset.Tables[0].TableName.Equals(tableName))
            {
                // Only one table is kept, so asking for a different name drops the previously
                // returned table from the dataset.
                dataset.Tables.Clear();
                dataset.Tables.Add (tableName);
                da.SelectCommand.CommandText = "SELECT * FROM " + tableName;
                // FillSchema loads columns and keys but no rows, so the returned table starts
                // empty.
                da.FillSchema(dataset.Tables[tableName], SchemaType.Mapped);
                // The builder works from the select text just set, so it must come after that
                // line.
                SqlCommandBuilder cmb = new SqlCommandBuilder(da);
                da.InsertCommand = cmb.GetInsertCommand();
            }
            return dataset.Tables[0];
        }
        public DataTable GetDati(string table, string campi)
        {
            DataTable dt = new DataTable();
            // campi goes into the select list as given, so "Id, Nome" yields SELECT Id, Nome FROM
            // the table.
            da.SelectCommand.CommandText = "SELECT " + campi + " FROM " + table;
            da.Fill(dt);
            return dt;
        }
        public DataTable GetDati(string table)
        {
            DataTable dt = new DataTable();
            da.SelectCommand.CommandText = "SELECT * FROM " + table;
            da.Fill(dt);
            return dt;
        }
        public int Update(DataTable dt)
        {
            // Returns the number of rows written; added rows go through the insert command
            // prepared in GetNewTable.
            return da.Update(dt);
        }
        public void Truncate(string table)
        {
            SqlCommand command = new SqlCommand ("TRUNCATE TABLE " + table, da.SelectCommand.Connection);
            command.Connection.Open();
            try
            {
                command.ExecuteNonQuery();
            }
            finally
            {
                // Closing in finally releases the shared connection even when the truncate throws.
                command.Connection.Close();
            }
        }
        // Scrive nella tabella LOG_ESECUZIONE
        // Param pFunction: nome della funzione
        // Param pNote: note per il log
        public void InsertLog(string pFunction, string pNote)
        {
            try
            {
                SqlCommand command = new SqlCommand ("INSERT INTO LOG_ESECUZIONE (Nome, Inizio, Nota) VALUES (@Function, @DateLog, @NoteLog)", da.SelectCommand.Connection);

                command.Parameters.Add("@Function", SqlDbType.VarChar);
                command.Parameters["@Function"].Value = pFunction;

                command.Parameters.Add("@DateLog", SqlDbType.DateTime);
                // Inizio holds the local start time, which UpdateLog later uses to find this row.
                command.Parameters["@DateLog"].Value = DateTime.Now;

                command.Parameters.Add("@NoteLog", SqlDbType.VarChar);
                command.Parameters["@NoteLog"].Value = pNote;

                command.Connection.Open();

                command.ExecuteNonQuery();

                command.Connection.Close();
            }
            catch (Exception ex)
            {
                // The new exception has an empty message; the database error stays in
                // InnerException.
                throw new Exception("", ex);
            }
        }

        // Aggiorna la tabella LOG_ESECUZIONE
        // Param pFunction: nome della funzione
        // Param pType: tipo del log 'info' (successo) 'err' 
        public void UpdateLog(string pFunction, string pType, string pNote)
        {
            try
            {
                // Only rows whose Inizio equals the latest start for that Nome are changed; if no
                // row matches, nothing is updated.
                SqlCommand command = new SqlCommand ("UPDATE LOG_ESECUZIONE SET Fine = @Fine, Tipo = @Tipo, Righe = @@ROWCOUNT WHERE Nome = @Function AND Inizio = (SELECT MAX(Inizio) FROM LOG_ESECUZIONE WHERE Nome = @Function)", da.SelectCommand.Connection);

                command.Parameters.Add("@Fine", SqlDbType.DateTime);
                command.Parameters["@Fine"].Value = DateTime.Now;

                command.Parameters.Add("@Tipo", SqlDbType.VarChar);
                command.Parameters["@Tipo"].Value = pType;

                command.Parameters.Add("@Function", SqlDbType.VarChar);
                command.Parameters["@Function"].Value = pFunction;

                command.Connection.Open();

                command.ExecuteNonQuery();

                command.Connection.Close();
            }
            catch (Exception ex)
            {
                throw new Exception("", ex);
            }
        }
    }
}
