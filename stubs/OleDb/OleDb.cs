// Stand-in for Jet's OLE DB provider (Microsoft.Jet.OLEDB.4.0), which exists on Windows only.
// It holds just the members that Helper calls. The file named by the connection string's
// "Data source" is opened with SQLite through Mono.Data.Sqlite and Helper's SQL runs as it is.
// Integer results come back as Int32, as Jet's do. Windows builds use the real provider.
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            string path = string.Empty;
            foreach (string part in connectionString.Split(';'))
            {
                if (part.Trim().StartsWith("Data source=", StringComparison.OrdinalIgnoreCase))
                    path = part.Substring(part.IndexOf('=') + 1).Trim().Replace('\\', '/');
            }
            Sqlite = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True");
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }
    }

    public class OleDbCommand
    {
        private readonly string sql;
        private readonly OleDbConnection connection;

        public OleDbCommand(string sql, OleDbConnection connection)
        {
            this.sql = sql;
            this.connection = connection;
        }

        internal SqliteCommand Sqlite()
        {
            return new SqliteCommand(sql, connection.Sqlite);
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = Sqlite())
                return AsJet(command.ExecuteScalar());
        }

        internal static object AsJet(object value)
        {
            return value is long ? (object)Convert.ToInt32(value) : value;
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            int count = 0;
            using (SqliteCommand command = SelectCommand.Sqlite())
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    Type type = reader.GetFieldType(i);
                    if (!dataTable.Columns.Contains(reader.GetName(i)))
                        dataTable.Columns.Add(reader.GetName(i), type == typeof(long) ? typeof(int) : type);
                }
                while (reader.Read())
                {
                    DataRow row = dataTable.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                        row[reader.GetName(i)] = OleDbCommand.AsJet(reader.GetValue(i));
                    dataTable.Rows.Add(row);
                    count++;
                }
            }
            return count;
        }
    }
}
