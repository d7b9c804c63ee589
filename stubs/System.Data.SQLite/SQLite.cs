// Stand-in for System.Data.SQLite, the SQLite provider that the databases (BraveRex Database) open:
// no served version loads under Mono on both x64 and arm64. It has the members those classes call
// and hands each on to Microsoft.Data.Sqlite.
using System.Data;
using Microsoft.Data.Sqlite;

namespace System.Data.SQLite
{
    /// <summary>
    /// Unlike System.Data.SQLite's classes, this one derives from no DbConnection.
    /// </summary>
    public class SQLiteConnection : IDisposable
    {
        internal readonly SqliteConnection Connection = new SqliteConnection();

        public string ConnectionString
        {
            get { return Connection.ConnectionString; }
            set { Connection.ConnectionString = value; }
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }

    public class SQLiteCommand : IDisposable
    {
        private readonly SqliteCommand command;

        public SQLiteCommand(string commandText, SQLiteConnection connection)
        {
            command = new SqliteCommand(commandText, connection.Connection);
            Parameters = new SQLiteParameterCollection(command.Parameters);
        }

        public CommandType CommandType
        {
            get { return command.CommandType; }
            set { command.CommandType = value; }
        }

        public SQLiteParameterCollection Parameters { get; private set; }

        public SQLiteDataReader ExecuteReader()
        {
            return new SQLiteDataReader(command.ExecuteReader());
        }

        public void Dispose()
        {
            command.Dispose();
        }
    }

    public class SQLiteParameterCollection
    {
        private readonly SqliteParameterCollection parameters;

        internal SQLiteParameterCollection(SqliteParameterCollection parameters)
        {
            this.parameters = parameters;
        }

        public void AddWithValue(string parameterName, object value)
        {
            parameters.AddWithValue(parameterName, value);
        }
    }

    public class SQLiteDataReader : IDisposable
    {
        private readonly SqliteDataReader reader;

        internal SQLiteDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        /// <summary>
        /// Values come by SQLite storage class (long, double, string, byte[]), not by declared
        /// column type as in System.Data.SQLite, so an INT column gives a long here and an Int32
        /// there.
        /// </summary>
        public object this[string name]
        {
            get { return reader[name]; }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}
