// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which no machine here has. It holds
// only the members the code calls and hands them on to SQLite through Mono.Data.Sqlite; the norm
// databases (*.sikdb) are SQLite files that the build makes from data/*.sql. Compiled into
// IKDatenbank and FindPelnotec as internal classes, so it takes the place of System.Data's types.
using System.Data;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal class OleDbConnection
    {
        internal SqliteConnection Sqlite { get; private set; }

        /// <summary>
        /// Takes the file from "Data Source=" and turns the backslashes Norm joins paths with into
        /// slashes. A missing file makes Open throw, as Jet does.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            string file = "";
            foreach (string teil in connectionString.Split(';'))
            {
                if (teil.Trim().StartsWith("Data Source="))
                    file = teil.Trim().Substring("Data Source=".Length);
            }
            Sqlite = new SqliteConnection("Data Source=" + file.Replace('\\', '/') + ";FailIfMissing=True");
        }

        public void Open() { Sqlite.Open(); }

        public void Close() { Sqlite.Close(); }
    }

    internal class OleDbCommand
    {
        internal SqliteCommand Sqlite { get; private set; }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            Sqlite = new SqliteCommand(cmdText, connection.Sqlite);
        }

        /// <summary>
        /// SQLite binds each "?" by position, as Jet does.
        /// </summary>
        public SqliteParameterCollection Parameters { get { return Sqlite.Parameters; } }
    }

    internal class OleDbDataAdapter
    {
        private readonly SqliteDataAdapter adapter;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            adapter = new SqliteDataAdapter(selectCommand.Sqlite);
        }

        public int Fill(DataSet dataSet, string srcTable) { return adapter.Fill(dataSet, srcTable); }
    }
}
