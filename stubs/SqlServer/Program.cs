// SQL Server stand-in: a small TDS 7.4 server for System.Data.SqlClient (Mono's managed client)
// that hands every SQL batch and RPC call to MariaDB through MySqlConnector.
// Usage: SqlServer.exe <port> <MySqlConnector connection string>
// What it does, and only that: PRELOGIN without encryption, LOGIN7 (the Initial Catalog becomes
// the MariaDB default database), SQL batches, sp_executesql and procedure calls by name
// (SQL Server `schema.name` = MariaDB `database`.`name`; `dbo.name` is looked up first in the
// connection's database), result sets, return status, output parameters, errors, transactions
// and the browse metadata (SET FMTONLY / NO_BROWSETABLE) that FillSchema and SqlCommandBuilder use.
// T-SQL that MariaDB lacks is rewritten only for TOP(n), @@ROWCOUNT and GETDATE().
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MySqlConnector;

namespace SqlServerStandIn
{
    class Program
    {
        static void Main(string[] args)
        {
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new Session(client, args[1]).Run()) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>A column or parameter as TDS describes it, and how its values are written.</summary>
    class Col
    {
        public const byte INTN = 0x26, BITN = 0x68, FLTN = 0x6D, DECIMALN = 0x6A, NUMERICN = 0x6C, DATETIMN = 0x6F,
            NVARCHAR = 0xE7, BIGVARBIN = 0xA5;
        public string Name = "";
        public byte Type;
        public int Len;            // INTN bytes, or max bytes of NVARCHAR/BIGVARBIN (-1 = max, sent as PLP)
        public byte Scale;
        public ushort Flags = 0x01; // nullable
        public string BaseTable, BaseColumn;
        public bool Key;

        /// <summary>
        /// Every CLR type without its own case here, such as string, Guid or TimeSpan, is described
        /// as nvarchar. Both float and double go out as 8-byte float, and decimal always carries
        /// precision 38 (see WriteTypeInfo). A client therefore sees these types where SQL Server
        /// would report the column's own type, length and precision.
        /// </summary>
        public static Col FromClr(Type t, int size, int scale)
        {
            var c = new Col();
            if (t == typeof(bool)) { c.Type = BITN; c.Len = 1; }
            else if (t == typeof(byte)) { c.Type = INTN; c.Len = 1; }
            else if (t == typeof(sbyte) || t == typeof(short)) { c.Type = INTN; c.Len = 2; }
            else if (t == typeof(ushort) || t == typeof(int)) { c.Type = INTN; c.Len = 4; }
            else if (t == typeof(uint) || t == typeof(long) || t == typeof(ulong)) { c.Type = INTN; c.Len = 8; }
            else if (t == typeof(float) || t == typeof(double)) { c.Type = FLTN; c.Len = 8; }
            else if (t == typeof(decimal)) { c.Type = DECIMALN; c.Len = 17; c.Scale = (byte)Math.Min(Math.Max(scale, 0), 38); }
            else if (t == typeof(DateTime) || t == typeof(MySqlDateTime)) { c.Type = DATETIMN; c.Len = 8; }
            else if (t == typeof(byte[])) { c.Type = BIGVARBIN; c.Len = size > 0 && size <= 8000 ? size : -1; }
            else { c.Type = NVARCHAR; c.Len = size > 0 && size <= 4000 ? size * 2 : -1; }
            return c;
        }

        // NOT NULL int, bit, float and datetime columns go out as the fixed-length types, as SqlClient expects
        bool Fixed { get { return (Flags & 1) == 0 && (Type == INTN || Type == BITN || Type == FLTN || Type == DATETIMN); } }

        public void WriteTypeInfo(TdsWriter w)
        {
            if (Fixed)
            {
                w.Byte(Type == BITN ? (byte)0x32 : Type == FLTN ? (byte)0x3E : Type == DATETIMN ? (byte)0x3D
                    : Len == 1 ? (byte)0x30 : Len == 2 ? (byte)0x34 : Len == 4 ? (byte)0x38 : (byte)0x7F);
                return;
            }
            w.Byte(Type);
            switch (Type)
            {
                case DECIMALN: w.Byte(17); w.Byte(38); w.Byte(Scale); break;
                case NVARCHAR: w.UShort(Len < 0 ? 0xFFFF : Len); w.Bytes(Session.Collation); break;
                case BIGVARBIN: w.UShort(Len < 0 ? 0xFFFF : Len); break;
                default: w.Byte((byte)Len); break;
            }
        }

        public void WriteValue(TdsWriter w, object v)
        {
            bool nul = v == null || v is DBNull;
            if (v is MySqlDateTime md) v = md.GetDateTime();
            if (Type == NVARCHAR || Type == BIGVARBIN)
            {
                byte[] b = nul ? null : Type == BIGVARBIN ? (byte[])v
                    : Encoding.Unicode.GetBytes(Convert.ToString(v is DateTime d0 ? d0.ToString("yyyy-MM-dd HH:mm:ss") : v, CultureInfo.InvariantCulture));
                if (Len >= 0) { w.UShort(nul ? 0xFFFF : b.Length); if (!nul) w.Bytes(b); return; }
                if (nul) { w.ULong(ulong.MaxValue); return; }
                w.ULong((ulong)b.Length);
                if (b.Length > 0) { w.Int(b.Length); w.Bytes(b); }
                w.Int(0);
                return;
            }
            if (nul) { w.Byte(0); return; }
            if (!Fixed) w.Byte((byte)Len);
            switch (Type)
            {
                case BITN: w.Byte(Convert.ToBoolean(v) ? (byte)1 : (byte)0); break;
                case FLTN: w.Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); break;
                case DATETIMN:
                    DateTime dt = Convert.ToDateTime(v);
                    long t300 = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    int days = (dt.Date - new DateTime(1900, 1, 1)).Days;
                    if (t300 >= 300L * 86400) { days++; t300 = 0; }
                    w.Int(days); w.Int((int)t300); break;
                case DECIMALN:
                    decimal m = Math.Round(Convert.ToDecimal(v), Scale);
                    int[] bits = decimal.GetBits(m);
                    int s = (bits[3] >> 16) & 0xFF;
                    BigInteger bi = (new BigInteger((uint)bits[2]) << 64) + (new BigInteger((uint)bits[1]) << 32) + new BigInteger((uint)bits[0]);
                    bi = s < Scale ? bi * BigInteger.Pow(10, Scale - s) : bi / BigInteger.Pow(10, s - Scale);
                    w.Byte(m < 0 ? (byte)0 : (byte)1);
                    byte[] mag = bi.ToByteArray();
                    for (int i = 0; i < 16; i++) w.Byte(i < mag.Length ? mag[i] : (byte)0);
                    break;
                default:
                    long l = Convert.ToInt64(v);
                    for (int i = 0; i < Len; i++) w.Byte((byte)(l >> (8 * i)));
                    break;
            }
        }
    }

    /// <summary>Little-endian token writer over a memory buffer.</summary>
    class TdsWriter
    {
        public MemoryStream Ms = new MemoryStream();
        public void Byte(byte b) { Ms.WriteByte(b); }
        public void Bytes(byte[] b) { Ms.Write(b, 0, b.Length); }
        public void UShort(int v) { Byte((byte)v); Byte((byte)(v >> 8)); }
        public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }
        public void ULong(ulong v) { Bytes(BitConverter.GetBytes(v)); }
        public void BVarChar(string s) { s = s ?? ""; Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { s = s ?? ""; UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        /// <summary>Writes a token whose body starts with a USHORT length.</summary>
        public void Token(byte token, Action<TdsWriter> body)
        {
            var t = new TdsWriter(); body(t);
            Byte(token); UShort((int)t.Ms.Length); Bytes(t.Ms.ToArray());
        }
        public void Done(byte token, int status, int curCmd, long count)
        {
            Byte(token); UShort(status); UShort(curCmd); ULong((ulong)Math.Max(count, 0));
        }
    }

    /// <summary>One client connection and its MariaDB connection.</summary>
    class Session
    {
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        const int DONE_MORE = 0x01, DONE_ERROR = 0x02, DONE_COUNT = 0x10, DONE_ATTN = 0x20, CMD_SELECT = 0xC1;
        const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
        static readonly Encoding Ansi = GetAnsi();
        static long tranIds;

        readonly TcpClient client;
        readonly Stream net;
        readonly string myConnectionString;
        MySqlConnection my;
        MySqlTransaction tran;
        long tranId;
        string database;
        int packetSize = 4096;
        bool fmtOnly, browse;

        static Encoding GetAnsi() { try { return Encoding.GetEncoding(1252); } catch { return Encoding.GetEncoding(28591); } }

        public Session(TcpClient c, string cs) { client = c; net = c.GetStream(); myConnectionString = cs; }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type; bool reset;
                    byte[] msg = ReadMessage(out type, out reset);
                    if (msg == null) break;
                    // On a connection reset, SQL Server also drops temporary tables, restores SET
                    // options and returns to the login's database. Here only the open transaction
                    // is rolled back and the FMTONLY and NO_BROWSETABLE state cleared. The MariaDB
                    // session, with its user variables and current database, carries over to the
                    // next request.
                    if (reset && tran != null) { tran.Rollback(); tran = null; }
                    if (reset) fmtOnly = browse = false;
                    var w = new TdsWriter();
                    try
                    {
                        switch (type)
                        {
                            case 18: PreLogin(w); break;
                            case 16: Login(msg, w); break;
                            case 1: Batch(Encoding.Unicode.GetString(msg, SkipHeaders(msg), msg.Length - SkipHeaders(msg)), w); break;
                            case 3: Rpc(msg, w); break;
                            case 14: TransactionManager(msg, w); break;
                            // An attention is only answered with a DONE carrying the attention
                            // bit, and nothing is cancelled. Each request has already been
                            // answered in full before the next message is read, whereas SQL Server
                            // stops the request that is still running.
                            case 6: w.Done(DONE, DONE_ATTN, 0, 0); break;
                            default: throw new NotSupportedException("TDS message type " + type);
                        }
                    }
                    catch (Exception e) when (!(e is IOException))
                    {
                        Console.Error.WriteLine(e);
                        w = new TdsWriter();
                        Error(w, 50000, e.Message, null);
                        w.Done(DONE, DONE_ERROR, 0, 0);
                    }
                    Send(w);
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
            finally { if (my != null) my.Dispose(); client.Close(); }
        }

        #region Packets
        byte[] ReadMessage(out byte type, out bool reset)
        {
            var ms = new MemoryStream(); type = 0; reset = false;
            byte[] h = new byte[8];
            while (true)
            {
                if (!ReadFull(h, 8)) return null;
                type = h[0]; reset |= (h[1] & 0x08) != 0;
                int len = (h[2] << 8) | h[3];
                byte[] body = new byte[len - 8];
                if (!ReadFull(body, body.Length)) return null;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 0x01) != 0) return ms.ToArray();
            }
        }

        bool ReadFull(byte[] b, int n)
        {
            for (int o = 0; o < n;)
            {
                int r = net.Read(b, o, n - o);
                if (r <= 0) return false;
                o += r;
            }
            return true;
        }

        void Send(TdsWriter w)
        {
            byte[] data = w.Ms.ToArray();
            int max = packetSize - 8, o = 0; byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - o);
                bool last = o + n >= data.Length;
                byte[] h = { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 };
                net.Write(h, 0, 8); net.Write(data, o, n);
                o += n;
            } while (o < data.Length);
            net.Flush();
        }

        static int SkipHeaders(byte[] m) { return BitConverter.ToInt32(m, 0); }
        #endregion

        #region Login
        void PreLogin(TdsWriter w)
        {
            // options: VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS; then their data
            byte[][] data = { new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int off = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                w.Byte((byte)i); w.Byte((byte)(off >> 8)); w.Byte((byte)off); w.Byte(0); w.Byte((byte)data[i].Length);
                off += data[i].Length;
            }
            w.Byte(0xFF);
            foreach (byte[] d in data) w.Bytes(d);
        }

        /// <summary>
        /// The user name and password in LOGIN7 are never read, so any login is accepted as long as
        /// the MariaDB connection opens. SQL Server checks them and answers a bad login with error
        /// 18456.
        /// </summary>
        void Login(byte[] m, TdsWriter w)
        {
            packetSize = BitConverter.ToInt32(m, 8);
            if (packetSize < 512 || packetSize > 32767) packetSize = 4096;
            int dbOff = BitConverter.ToUInt16(m, 68), dbLen = BitConverter.ToUInt16(m, 70);
            // With no Initial Catalog, this stub uses a database named dbo, whereas SQL Server
            // puts the session in the login's default database.
            database = dbLen > 0 ? Encoding.Unicode.GetString(m, dbOff, dbLen * 2) : "dbo";
            try
            {
                var b = new MySqlConnectionStringBuilder(myConnectionString)
                {
                    Database = database, AllowUserVariables = true, GuidFormat = MySqlGuidFormat.None,
                    IgnoreCommandTransaction = true, ConvertZeroDateTime = true, AllowLoadLocalInfile = false
                };
                my = new MySqlConnection(b.ConnectionString);
                my.Open();
            }
            catch (MySqlException e)
            {
                Error(w, 4060, "Cannot open database \"" + database + "\" requested by the login. " + e.Message, null);
                w.Done(DONE, DONE_ERROR, 0, 0);
                return;
            }
            w.Token(0xE3, t => { t.Byte(1); t.BVarChar(database); t.BVarChar("master"); });
            w.Token(0xE3, t => { t.Byte(7); t.Byte(5); t.Bytes(Collation); t.Byte(0); });
            w.Token(0xE3, t => { t.Byte(4); t.BVarChar(packetSize.ToString()); t.BVarChar("4096"); });
            w.Token(0xAD, t =>
            {
                t.Byte(1); t.Bytes(new byte[] { 0x74, 0, 0, 4 });
                t.BVarChar("Microsoft SQL Server"); t.Bytes(new byte[] { 11, 0, 0x0C, 0x38 });
            });
            w.Done(DONE, 0, 0, 0);
        }
        #endregion

        #region Requests
        void Batch(string sql, TdsWriter w)
        {
            sql = TakeSetOptions(sql);
            string after = TailSetOpt.Match(sql).Value;
            sql = sql.Substring(0, sql.Length - after.Length);
            if (sql.Trim().Length > 0) Execute(sql, null, w, false); else w.Done(DONE, 0, 0, 0);
            TakeSetOptions(after);
        }

        // SET FMTONLY / NO_BROWSETABLE, which SqlClient puts before and after the text for
        // CommandBehavior.SchemaOnly / KeyInfo, are kept here and not sent to MariaDB.
        static readonly Regex SetOpt = new Regex(@"^\s*SET\s+(FMTONLY|NO_BROWSETABLE)\s+(ON|OFF)\s*;?", RegexOptions.IgnoreCase);
        static readonly Regex TailSetOpt = new Regex(@"(?:\s*\bSET\s+(?:FMTONLY|NO_BROWSETABLE)\s+(?:ON|OFF)\s*;?)*\s*$", RegexOptions.IgnoreCase);
        string TakeSetOptions(string s)
        {
            Match m;
            while ((m = SetOpt.Match(s)).Success)
            {
                bool on = m.Groups[2].Value.ToUpperInvariant() == "ON";
                if (m.Groups[1].Value.ToUpperInvariant() == "FMTONLY") fmtOnly = on; else browse = on;
                s = s.Substring(m.Length);
            }
            return s;
        }

        static readonly Regex Top = new Regex(@"^\s*SELECT\s+TOP\s*(?:\(\s*(\d+)\s*\)|(\d+))", RegexOptions.IgnoreCase);
        static string Rewrite(string sql)
        {
            sql = Regex.Replace(sql, @"@@ROWCOUNT\b", "ROW_COUNT()", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bGETDATE\s*\(\s*\)", "NOW()", RegexOptions.IgnoreCase);
            // A batch that is a procedure name and its arguments runs the procedure (T-SQL's implicit EXEC).
            sql = Regex.Replace(sql, @"^\s*(?:EXEC(?:UTE)?\s+)?((?:\[[^\]]+\]|\w+)(?:\.(?:\[[^\]]+\]|\w+))+)\s+(@\w+(?:\s*,\s*@\w+)*)\s*;?\s*$", "CALL $1($2)", RegexOptions.IgnoreCase);
            Match m = Top.Match(sql);
            if (m.Success)
                sql = "SELECT " + sql.Substring(m.Length).TrimEnd().TrimEnd(';') + " LIMIT " + m.Groups[1].Value + m.Groups[2].Value;
            return sql;
        }

        void Rpc(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m, SkipHeaders(m));
            int nameLen = r.UShort();
            string proc = nameLen == 0xFFFF ? "#" + r.UShort() : r.Str(nameLen);
            r.UShort(); // option flags
            var pars = new List<Param>();
            while (r.Pos < m.Length && m[r.Pos] != 0x80 && m[r.Pos] != 0xFF && m[r.Pos] != 0xFE) pars.Add(r.Param());
            if (proc == "#10" || proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                string sql = Convert.ToString(pars[0].Value);
                var cmd = new MySqlCommand(Rewrite(sql), my, tran);
                foreach (Param p in pars.Skip(2)) cmd.Parameters.AddWithValue(p.Name, p.Value);
                if (Execute(null, cmd, w, true)) { w.Byte(0x79); w.Int(0); w.Done(DONEPROC, 0, 0, 0); }
                return;
            }
            try { CallProcedure(proc, pars, w); }
            catch (MySqlException e)
            {
                Error(w, e.Number, e.Message, proc);
                w.Done(DONEPROC, DONE_ERROR, 0, 0);
            }
        }

        void CallProcedure(string proc, List<Param> pars, TdsWriter w)
        {
            string[] parts = proc.Replace("[", "").Replace("]", "").Split('.');
            string name = parts[parts.Length - 1];
            var schemas = new List<string>();
            if (parts.Length < 2 || parts[parts.Length - 2].Equals("dbo", StringComparison.OrdinalIgnoreCase)) schemas.Add(database);
            if (parts.Length >= 2) schemas.Add(parts[parts.Length - 2]);
            string schema = null;
            var formals = new List<KeyValuePair<string, string>>();
            foreach (string s in schemas)
            {
                var q = new MySqlCommand("SELECT r.ROUTINE_NAME, p.PARAMETER_NAME, p.PARAMETER_MODE FROM information_schema.ROUTINES r " +
                    "LEFT JOIN information_schema.PARAMETERS p ON p.SPECIFIC_SCHEMA = r.ROUTINE_SCHEMA AND p.SPECIFIC_NAME = r.ROUTINE_NAME AND p.ROUTINE_TYPE = r.ROUTINE_TYPE " +
                    "WHERE r.ROUTINE_SCHEMA = @s AND r.ROUTINE_NAME = @n AND r.ROUTINE_TYPE = 'PROCEDURE' ORDER BY p.ORDINAL_POSITION", my, tran);
                q.Parameters.AddWithValue("@s", s); q.Parameters.AddWithValue("@n", name);
                using (var rd = q.ExecuteReader())
                    while (rd.Read())
                    {
                        schema = s;
                        if (!rd.IsDBNull(1)) formals.Add(new KeyValuePair<string, string>(rd.GetString(1), rd.GetString(2)));
                    }
                if (schema != null) break;
            }
            if (schema == null)
            {
                Error(w, 2812, "Could not find stored procedure '" + proc + "'.", proc);
                w.Done(DONEPROC, DONE_ERROR, 0, 0);
                return;
            }
            foreach (Param p in pars)
                if (!formals.Any(f => f.Key.Equals(p.Name.TrimStart('@'), StringComparison.OrdinalIgnoreCase)))
                {
                    Error(w, 8145, p.Name + " is not a parameter for procedure " + name + ".", proc);
                    w.Done(DONEPROC, DONE_ERROR, 0, 0);
                    return;
                }
            // IN parameters keep their @name (NULL when not sent); OUT/INOUT ones go through user variables that are read back.
            // An OUT parameter RETURN_VALUE that the client does not send becomes the return status.
            var cmd = new MySqlCommand("", my, tran);
            var args = new List<string>();
            var outs = new List<KeyValuePair<string, Param>>();
            var pre = new StringBuilder();
            int returnVar = -1;
            for (int i = 0; i < formals.Count; i++)
            {
                Param p = pars.FirstOrDefault(x => x.Name.TrimStart('@').Equals(formals[i].Key, StringComparison.OrdinalIgnoreCase));
                string arg = p == null ? "NULL" : "@" + p.Name.TrimStart('@');
                if (p != null) cmd.Parameters.AddWithValue(arg, p.Value);
                if (formals[i].Value == "IN") { args.Add(arg); continue; }
                args.Add("@__o" + i);
                pre.Append("SET @__o" + i + " = " + arg + "; ");
                if (p != null && (p.Status & 1) != 0) outs.Add(new KeyValuePair<string, Param>("@__o" + i, p));
                else if (p == null && formals[i].Key.Equals("RETURN_VALUE", StringComparison.OrdinalIgnoreCase)) returnVar = i;
            }
            if (pre.Length > 0) { cmd.CommandText = pre.ToString(); cmd.ExecuteNonQuery(); }
            cmd.CommandText = "CALL `" + schema + "`.`" + name + "`(" + string.Join(", ", args) + ")";
            if (!Execute(null, cmd, w, true, proc)) return;
            int status = 0;
            var vars = outs.Select(o => o.Key).ToList();
            if (returnVar >= 0) vars.Add("@__o" + returnVar);
            object[] vals = new object[vars.Count];
            if (vars.Count > 0)
                using (var rd = new MySqlCommand("SELECT " + string.Join(", ", vars), my, tran).ExecuteReader())
                {
                    rd.Read(); rd.GetValues(vals);
                }
            if (returnVar >= 0 && !(vals[vars.Count - 1] is DBNull)) status = Convert.ToInt32(vals[vars.Count - 1]);
            w.Byte(0x79); w.Int(status);
            for (int i = 0; i < outs.Count; i++)
            {
                Param p = outs[i].Value;
                w.Byte(0xAC); w.UShort(pars.IndexOf(p)); w.BVarChar(p.Name); w.Byte(1); w.Int(0); w.UShort(1);
                p.Col.WriteTypeInfo(w); p.Col.WriteValue(w, vals[i]);
            }
            w.Done(DONEPROC, 0, 0, 0);
        }

        /// <summary>
        /// Runs a batch text (batch) or a prepared command and writes its result sets. In a procedure
        /// (inProc) the DONE tokens are DONEINPROC and no final DONE is written; returns false after an error.
        /// </summary>
        bool Execute(string batch, MySqlCommand cmd, TdsWriter w, bool inProc, string proc = null)
        {
            byte done = inProc ? DONEINPROC : DONE;
            try
            {
                if (cmd == null) cmd = new MySqlCommand(Rewrite(batch), my, tran);
                using (MySqlDataReader rd = cmd.ExecuteReader())
                {
                    do
                    {
                        if (rd.FieldCount == 0) continue;
                        List<Col> cols = Columns(rd);
                        WriteColMetadata(w, cols);
                        long n = 0;
                        object[] vals = new object[cols.Count];
                        // With FMTONLY ON, SQL Server does not run the statements and returns only
                        // their metadata. Here the command still runs on MariaDB, so any changes
                        // it makes take effect, and only the rows are held back, with a count of
                        // 0.
                        while (!fmtOnly && rd.Read())
                        {
                            rd.GetValues(vals);
                            w.Byte(0xD1);
                            for (int i = 0; i < cols.Count; i++) cols[i].WriteValue(w, vals[i]);
                            n++;
                        }
                        w.Done(done, DONE_MORE | DONE_COUNT, CMD_SELECT, n);
                    } while (rd.NextResult());
                    int affected = rd.RecordsAffected;
                    if (inProc) { if (affected >= 0) w.Done(done, DONE_MORE | DONE_COUNT, 0, affected); }
                    else w.Done(done, affected >= 0 ? DONE_COUNT : 0, 0, affected);
                }
                return true;
            }
            catch (MySqlException e)
            {
                Error(w, e.Number, e.Message, proc);
                w.Done(inProc ? DONEPROC : DONE, DONE_ERROR, 0, 0);
                return false;
            }
        }

        List<Col> Columns(MySqlDataReader rd)
        {
            DataTable schema = rd.GetSchemaTable();
            var cols = new List<Col>();
            foreach (DataRow r in schema.Rows)
            {
                int size = r["ColumnSize"] is DBNull ? -1 : Convert.ToInt32(r["ColumnSize"]);
                int scale = r["NumericScale"] is DBNull ? 0 : Convert.ToInt32(r["NumericScale"]);
                bool bit1 = Convert.ToInt32(r["ProviderType"]) == (int)MySqlDbType.Bit && size == 1;
                Col c = Col.FromClr(bit1 ? typeof(bool) : (Type)r["DataType"], size, scale);
                c.Name = (string)r["ColumnName"];
                c.Flags = (ushort)((bool)r["AllowDBNull"] ? 1 : 0);
                if (r["IsAutoIncrement"] is bool ai && ai) c.Flags |= 0x10;
                else c.Flags |= 0x08; // updatable (SqlClient reads 0x04 as read-only)
                c.BaseTable = r["BaseTableName"] as string;
                c.BaseColumn = r["BaseColumnName"] as string;
                c.Key = r["IsKey"] is bool k && k;
                if (!string.IsNullOrEmpty(c.BaseTable))
                {
                    string db = r["BaseSchemaName"] as string;
                    if (!string.IsNullOrEmpty(db) && !db.Equals(database, StringComparison.OrdinalIgnoreCase)) c.BaseTable = db + "." + c.BaseTable;
                }
                cols.Add(c);
            }
            return cols;
        }

        void WriteColMetadata(TdsWriter w, List<Col> cols)
        {
            w.Byte(0x81); w.UShort(cols.Count);
            foreach (Col c in cols) { w.Int(0); w.UShort(c.Flags); c.WriteTypeInfo(w); w.BVarChar(c.Name); }
            // SQL Server in browse mode adds the table's key columns as hidden columns when the
            // select list leaves them out. Here no hidden columns are added, so a key column the
            // query omits is not reported to the client.
            if (!browse) return;
            // browse mode: TABNAME (tables as one or two name parts) and COLINFO (table, key, base name)
            List<string> tables = cols.Where(c => !string.IsNullOrEmpty(c.BaseTable)).Select(c => c.BaseTable).Distinct().ToList();
            w.Token(0xA4, t =>
            {
                foreach (string tb in tables)
                {
                    string[] parts = tb.Split('.');
                    t.Byte((byte)parts.Length);
                    foreach (string p in parts) t.UsVarChar(p);
                }
            });
            w.Token(0xA5, t =>
            {
                for (int i = 0; i < cols.Count; i++)
                {
                    Col c = cols[i];
                    int tn = tables.IndexOf(c.BaseTable) + 1;
                    bool diff = tn > 0 && !string.IsNullOrEmpty(c.BaseColumn) && c.BaseColumn != c.Name;
                    t.Byte((byte)(i + 1)); t.Byte((byte)tn);
                    t.Byte((byte)((tn == 0 ? 0x04 : 0) | (c.Key ? 0x08 : 0) | (diff ? 0x20 : 0)));
                    if (diff) t.BVarChar(c.BaseColumn);
                }
            });
        }

        void TransactionManager(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m, SkipHeaders(m));
            int req = r.UShort();
            // The isolation level and name in a begin request are not read, so the transaction
            // runs at MariaDB's default level. Any request other than begin, commit and rollback
            // gets only a DONE and does nothing, where SQL Server would act on it, for example by
            // saving a savepoint.
            if (req == 5)
            {
                tran = my.BeginTransaction();
                tranId = Interlocked.Increment(ref tranIds);
                w.Token(0xE3, t => { t.Byte(8); t.Byte(8); t.Bytes(BitConverter.GetBytes(tranId)); t.Byte(0); });
            }
            else if (req == 7 || req == 8)
            {
                if (tran != null) { if (req == 7) tran.Commit(); else tran.Rollback(); }
                tran = null;
                w.Token(0xE3, t => { t.Byte((byte)(req == 7 ? 9 : 10)); t.Byte(0); t.Byte(8); t.Bytes(BitConverter.GetBytes(tranId)); });
            }
            w.Done(DONE, 0, 0, 0);
        }

        static void Error(TdsWriter w, int number, string msg, string proc)
        {
            Console.Error.WriteLine("error " + number + (proc == null ? "" : " in " + proc) + ": " + msg);
            w.Token(0xAA, t =>
            {
                t.Int(number); t.Byte(1); t.Byte(16); t.UsVarChar(msg); t.BVarChar("SqlServerStandIn"); t.BVarChar(proc); t.Int(1);
            });
        }
        #endregion

        /// <summary>An RPC parameter as the client sent it.</summary>
        public class Param { public string Name; public byte Status; public Col Col; public object Value; }

        /// <summary>Reads RPC and TM request bodies.</summary>
        class TdsReader
        {
            readonly byte[] b; public int Pos;
            public TdsReader(byte[] data, int pos) { b = data; Pos = pos; }
            public byte Byte() { return b[Pos++]; }
            public int UShort() { Pos += 2; return BitConverter.ToUInt16(b, Pos - 2); }
            public byte[] Bytes(int n) { byte[] r = new byte[n]; Array.Copy(b, Pos, r, 0, n); Pos += n; return r; }
            public string Str(int chars) { return Encoding.Unicode.GetString(Bytes(chars * 2)); }

            public Param Param()
            {
                var p = new Param { Name = Str(Byte()), Status = Byte(), Col = new Col() };
                byte type = Byte();
                int len; bool ansi = false;
                switch (type)
                {
                    case 0x30: case 0x32: len = 1; break;                 // tinyint, bit
                    case 0x34: len = 2; break;                            // smallint
                    case 0x38: case 0x3B: case 0x7A: case 0x3A: len = 4; break; // int, real, smallmoney, smalldatetime
                    case 0x7F: case 0x3E: case 0x3C: case 0x3D: len = 8; break; // bigint, float, money, datetime
                    default: len = -2; break;
                }
                byte varType = type;
                if (len > 0) varType = type == 0x32 ? Col.BITN : type == 0x3B || type == 0x3E ? Col.FLTN : type == 0x3D ? Col.DATETIMN : type == 0x3C || type == 0x7A ? (byte)0x6E : Col.INTN;
                int maxLen = len, prec = 0, scale = 0;
                switch (varType)
                {
                    case Col.INTN: case Col.BITN: case Col.FLTN: case Col.DATETIMN: case 0x6E: case 0x24: // money, guid
                        if (len < 0) maxLen = Byte(); break;
                    case Col.DECIMALN: case Col.NUMERICN: maxLen = Byte(); prec = Byte(); scale = Byte(); break;
                    case 0x28: maxLen = 3; break;                                 // date
                    case 0x29: case 0x2A: case 0x2B: scale = Byte(); break;       // time, datetime2, datetimeoffset
                    case 0xA7: case 0xAF: case 0xE7: case 0xEF:                   // varchar, char, nvarchar, nchar
                        maxLen = UShort(); Bytes(5); ansi = type == 0xA7 || type == 0xAF; break;
                    case 0xA5: case 0xAD: maxLen = UShort(); break;               // varbinary, binary
                    case 0x23: case 0x63: case 0x22:                              // text, ntext, image
                        maxLen = BitConverter.ToInt32(Bytes(4), 0); if (type != 0x22) Bytes(5); ansi = type == 0x23; break;
                    // A parameter type outside this list, such as xml, sql_variant or a
                    // table-valued parameter, throws here. Run then ends the whole request with
                    // error 50000, where SQL Server accepts these types.
                    default: throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
                }
                p.Col.Type = varType == Col.NUMERICN ? Col.DECIMALN : varType; p.Col.Len = maxLen; p.Col.Scale = (byte)scale;
                byte[] data;
                if (maxLen == 0xFFFF && (varType >= 0xA5)) data = Plp();
                else if (varType == 0x23 || varType == 0x63 || varType == 0x22)
                {
                    int tp = Byte();
                    if (tp == 0) data = null; else { Bytes(tp + 8); data = Bytes(BitConverter.ToInt32(Bytes(4), 0)); }
                }
                else if (varType >= 0xA5) { int n = UShort(); data = n == 0xFFFF ? null : Bytes(n); }
                else if (len > 0) data = Bytes(len);
                else { int n = Byte(); data = n == 0 ? null : Bytes(n); }
                p.Value = data == null ? (object)DBNull.Value : Decode(varType, data, scale, ansi);
                if (p.Col.Type == 0xA7 || p.Col.Type == 0xAF || p.Col.Type == 0xEF || p.Col.Type == 0x23 || p.Col.Type == 0x63)
                { p.Col.Type = Col.NVARCHAR; p.Col.Len = maxLen == 0xFFFF || maxLen * (ansi ? 2 : 1) > 8000 ? -1 : maxLen * (ansi ? 2 : 1); }
                else if (p.Col.Type == Col.NVARCHAR || p.Col.Type == Col.BIGVARBIN || p.Col.Type == 0xAD)
                { p.Col.Type = p.Col.Type == Col.NVARCHAR ? Col.NVARCHAR : Col.BIGVARBIN; if (maxLen == 0xFFFF) p.Col.Len = -1; }
                else if (p.Col.Type == Col.DECIMALN) p.Col.Len = 17;
                else if (p.Col.Type != Col.INTN && p.Col.Type != Col.BITN && p.Col.Type != Col.FLTN && p.Col.Type != Col.DATETIMN)
                { p.Col.Type = Col.NVARCHAR; p.Col.Len = -1; }
                return p;
            }

            byte[] Plp()
            {
                ulong total = BitConverter.ToUInt64(Bytes(8), 0);
                if (total == ulong.MaxValue) return null;
                var ms = new MemoryStream();
                int n;
                while ((n = BitConverter.ToInt32(Bytes(4), 0)) > 0) ms.Write(Bytes(n), 0, n);
                return ms.ToArray();
            }

            static object Decode(byte type, byte[] d, int scale, bool ansi)
            {
                switch (type)
                {
                    case Col.INTN:
                        return d.Length == 1 ? d[0] : d.Length == 2 ? BitConverter.ToInt16(d, 0) : d.Length == 4 ? BitConverter.ToInt32(d, 0) : (object)BitConverter.ToInt64(d, 0);
                    case Col.BITN: return d[0] != 0;
                    case Col.FLTN: return d.Length == 4 ? BitConverter.ToSingle(d, 0) : BitConverter.ToDouble(d, 0);
                    case 0x6E: // money: 1/10000 units, 8 bytes as high then low half
                        long mv = d.Length == 4 ? BitConverter.ToInt32(d, 0) : ((long)BitConverter.ToInt32(d, 0) << 32) | BitConverter.ToUInt32(d, 4);
                        return mv / 10000m;
                    case Col.DATETIMN:
                        if (d.Length == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(d, 0)).AddMinutes(BitConverter.ToUInt16(d, 2));
                        return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(d, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(d, 4) * (TimeSpan.TicksPerSecond / 300.0)));
                    case Col.DECIMALN: case Col.NUMERICN:
                        var mag = new byte[d.Length];
                        Array.Copy(d, 1, mag, 0, d.Length - 1);
                        decimal v = (decimal)new BigInteger(mag) / (decimal)Math.Pow(10, scale);
                        return d[0] == 1 ? v : -v;
                    case 0x24: return new Guid(d).ToString();
                    case 0x28: return new DateTime(1, 1, 1).AddDays(d[0] | d[1] << 8 | d[2] << 16);
                    case 0x29: case 0x2A: case 0x2B:
                        int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                        long ticks = 0;
                        for (int i = tl - 1; i >= 0; i--) ticks = ticks << 8 | d[i];
                        for (int i = scale; i < 7; i++) ticks *= 10;
                        if (type == 0x29) return new TimeSpan(ticks);
                        // For datetimeoffset, only the UTC date and time the client sent are
                        // decoded. The offset bytes that follow are never read, so the value loses
                        // the offset that SQL Server keeps.
                        return new DateTime(1, 1, 1).AddDays(d[tl] | d[tl + 1] << 8 | d[tl + 2] << 16).AddTicks(ticks);
                    case 0xA5: case 0xAD: case 0x22: return d;
                    default: return ansi ? Ansi.GetString(d) : Encoding.Unicode.GetString(d);
                }
            }
        }
    }
}
