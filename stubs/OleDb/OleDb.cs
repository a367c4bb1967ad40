// Stands in for the Access (Jet) database engine behind System.Data.OleDb, which this machine does not have:
// only the members the data part calls, handing the work to SQLite (Mono.Data.Sqlite). The database file named
// by "Data Source=" is made from the schema file beside it (same name, .sql) when it is missing.
// Kept from OLE DB/Access: parameters bind by position in the order their placeholders stand, whatever their names;
// "select top N", "#date#" literals in the current culture; dates are stored as sortable text so they compare as dates.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        private static readonly object createLock = new object();
        private readonly string file;
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            file = builder["Data Source"].ToString().Replace('\\', Path.DirectorySeparatorChar);
            Sqlite = new SqliteConnection("Data Source=" + file);
        }

        public void Open()
        {
            lock (createLock)
            {
                bool isNew = !File.Exists(file);
                Sqlite.Open();
                if (isNew)
                    using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Path.ChangeExtension(file, ".sql")), Sqlite))
                        cmd.ExecuteNonQuery();
            }
        }

        public void Close() { Sqlite.Close(); }
        public void Dispose() { Sqlite.Dispose(); }
    }

    public class OleDbParameter
    {
        // Names play no part in binding and the type follows the value, as the callers rely on.
        public OleDbParameter(string name, OleDbType dataType) { }
        public OleDbParameter(string name, OleDbType dataType, int size) { }
        public object Value { get; set; }
    }

    public class OleDbCommand
    {
        private readonly string commandText;
        private readonly OleDbConnection connection;
        public List<OleDbParameter> Parameters { get; private set; }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            commandText = cmdText;
            this.connection = connection;
            Parameters = new List<OleDbParameter>();
        }

        public int ExecuteNonQuery() { using (SqliteCommand cmd = ToSqlite()) return cmd.ExecuteNonQuery(); }
        public object ExecuteScalar() { using (SqliteCommand cmd = ToSqlite()) return cmd.ExecuteScalar(); }
        public OleDbDataReader ExecuteReader(CommandBehavior behavior) { return new OleDbDataReader(ToSqlite().ExecuteReader(behavior)); }

        private static string DateText(DateTime value) { return value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }

        internal SqliteCommand ToSqlite()
        {
            // Outside quoted text: each @name becomes ?, each #date# a sortable date text.
            int count = 0;
            string sql = Regex.Replace(commandText, @"'(?:[^']|'')*'|@\w+|#([^#']+)#", m =>
            {
                if (m.Value[0] == '\'') return m.Value;
                if (m.Value[0] == '#') return "'" + DateText(DateTime.Parse(m.Groups[1].Value, CultureInfo.CurrentCulture)) + "'";
                count++;
                return "?";
            });
            if (count > Parameters.Count)
                throw new InvalidOperationException("No value given for one or more required parameters.");
            sql = Regex.Replace(sql, @"^\s*select\s+top\s+(\d+)\s+(.*)$", "select $2 limit $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            SqliteCommand cmd = new SqliteCommand(sql, connection.Sqlite);
            for (int i = 0; i < count; i++)
            {
                object value = Parameters[i].Value;
                cmd.Parameters.Add(new SqliteParameter { Value = value is DateTime ? DateText((DateTime)value) : value ?? DBNull.Value });
            }
            return cmd;
        }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader reader;
        internal OleDbDataReader(SqliteDataReader reader) { this.reader = reader; }
        public bool Read() { return reader.Read(); }
        public object this[string name] { get { return reader[name]; } }
        public void Close() { reader.Close(); }
        public void Dispose() { reader.Dispose(); }
    }

    public class OleDbDataAdapter
    {
        private readonly OleDbCommand selectCommand;
        public OleDbDataAdapter(OleDbCommand selectCommand) { this.selectCommand = selectCommand; }

        public int Fill(DataSet dataSet)
        {
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(selectCommand.ToSqlite())) return adapter.Fill(dataSet);
        }

        public int Fill(int startRecord, int maxRecords, params DataTable[] dataTables)
        {
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(selectCommand.ToSqlite())) return adapter.Fill(startRecord, maxRecords, dataTables);
        }
    }
}
