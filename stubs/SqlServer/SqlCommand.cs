// Stand-in for SqlClient's command and data reader (there is no SQL Server on this machine): the
// SQL goes to the demo database through SQLite, which takes the demos' T-SQL as it is.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlCommand : DbCommand
    {
        internal readonly SqliteCommand Befehl = new SqliteCommand();
        SqlConnection verbindung;
        Func<CommandBehavior, SqlDataReader> imHintergrund;

        /// <summary>Raised when the command has run, so that a SqlDependency bound to it starts watching.</summary>
        internal event EventHandler Ausgefuehrt;

        public SqlCommand() { }

        public SqlCommand(string cmdText)
        {
            CommandText = cmdText;
        }

        public SqlCommand(string cmdText, SqlConnection connection) : this(cmdText)
        {
            Connection = connection;
        }

        public override string CommandText
        {
            get { return Befehl.CommandText; }
            set { Befehl.CommandText = value; }
        }

        public override int CommandTimeout
        {
            get { return Befehl.CommandTimeout; }
            set { Befehl.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return Befehl.CommandType; }
            set { Befehl.CommandType = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return Befehl.UpdatedRowSource; }
            set { Befehl.UpdatedRowSource = value; }
        }

        public new SqlConnection Connection
        {
            get { return verbindung; }
            set
            {
                verbindung = value;
                Befehl.Connection = value == null ? null : value.Verbindung;
            }
        }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (SqlConnection)value; }
        }

        /// <summary>
        /// These are SQLite's own parameter collection and parameter type, not
        /// SqlParameterCollection and SqlParameter, so SqlDbType and the other SqlParameter members
        /// are not available.
        /// </summary>
        public new SqliteParameterCollection Parameters { get { return Befehl.Parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return Befehl.Parameters; } }

        /// <summary>SQLite runs every command of a connection inside its open transaction.</summary>
        public new SqlTransaction Transaction { get; set; }

        /// <summary>
        /// Like Transaction, this is only stored and is never passed on or checked. SqlClient
        /// throws when a command runs on a connection with a pending local transaction and its
        /// Transaction is not set to that transaction.
        /// </summary>
        protected override DbTransaction DbTransaction
        {
            get { return Transaction; }
            set { Transaction = (SqlTransaction)value; }
        }

        public override void Cancel() { Befehl.Cancel(); }
        /// <summary>
        /// Does nothing here; SqlClient prepares the statement on the server.
        /// </summary>
        public override void Prepare() { }

        protected override DbParameter CreateDbParameter()
        {
            return Befehl.CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            DateTime Start = DateTime.Now;
            int Zeilen = Befehl.ExecuteNonQuery();
            Gezaehlt(Start, "IduCount", "IduRows", Zeilen);
            return Zeilen;
        }

        public override object ExecuteScalar()
        {
            DateTime Start = DateTime.Now;
            object Wert = Befehl.ExecuteScalar();
            Gezaehlt(Start, "SelectCount", "SelectRows", Wert == null ? 0 : 1);
            return Wert;
        }

        void Gezaehlt(DateTime Start, string Befehle, string Zeilen, int Anzahl)
        {
            verbindung.Zaehlen("ExecutionTime", (long)(DateTime.Now - Start).TotalMilliseconds);
            verbindung.Zaehlen("ServerRoundtrips", 1);
            verbindung.Zaehlen(Befehle, 1);
            verbindung.Zaehlen(Zeilen, Anzahl);
            if (Ausgefuehrt != null) Ausgefuehrt(this, EventArgs.Empty);
        }

        public new SqlDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new SqlDataReader ExecuteReader(CommandBehavior behavior)
        {
            DateTime Start = DateTime.Now;
            SqlDataReader Reader = new SqlDataReader(Befehl.ExecuteReader(behavior), verbindung);
            Gezaehlt(Start, "SelectCount", "SelectRows", 0);
            return Reader;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        // Asynchronous execution: the reader is made on a worker thread.
        public IAsyncResult BeginExecuteReader(CommandBehavior behavior)
        {
            return BeginExecuteReader(null, null, behavior);
        }

        public IAsyncResult BeginExecuteReader(AsyncCallback callback, object stateObject, CommandBehavior behavior)
        {
            imHintergrund = ExecuteReader;
            return imHintergrund.BeginInvoke(behavior, callback, stateObject);
        }

        public SqlDataReader EndExecuteReader(IAsyncResult asyncResult)
        {
            return imHintergrund.EndInvoke(asyncResult);
        }
    }

    public class SqlDataReader : DbDataReader
    {
        readonly SqliteDataReader reader;
        readonly SqlConnection verbindung;

        internal SqlDataReader(SqliteDataReader Reader, SqlConnection Verbindung)
        {
            reader = Reader;
            verbindung = Verbindung;
        }

        public override bool Read()
        {
            bool Zeile = reader.Read();
            if (Zeile) verbindung.Zaehlen("SelectRows", 1);
            return Zeile;
        }

        public override bool NextResult()
        {
            return reader.NextResult();
        }

        public override void Close() { reader.Close(); }

        /// <summary>As SQL Server names them: no catalog "main" before the table.</summary>
        public override DataTable GetSchemaTable()
        {
            DataTable Schema = reader.GetSchemaTable();
            foreach (DataRow Zeile in Schema.Rows)
                Zeile["BaseCatalogName"] = DBNull.Value;
            return Schema;
        }

        public override int Depth { get { return reader.Depth; } }
        public override int FieldCount { get { return reader.FieldCount; } }
        public override bool HasRows { get { return reader.HasRows; } }
        public override bool IsClosed { get { return reader.IsClosed; } }
        public override int RecordsAffected { get { return reader.RecordsAffected; } }
        public override object this[int ordinal] { get { return reader[ordinal]; } }
        public override object this[string name] { get { return reader[name]; } }
        public override bool GetBoolean(int ordinal) { return reader.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return reader.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return reader.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return reader.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return reader.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return reader.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return reader.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override Type GetFieldType(int ordinal) { return reader.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return reader.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return reader.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return reader.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return reader.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return reader.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return reader.GetName(ordinal); }
        public override int GetOrdinal(string name) { return reader.GetOrdinal(name); }
        public override string GetString(int ordinal) { return reader.GetString(ordinal); }
        public override object GetValue(int ordinal) { return reader.GetValue(ordinal); }
        public override int GetValues(object[] values) { return reader.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return reader.IsDBNull(ordinal); }
    }
}
