// Stand-in for SQL Server's client class SqlConnection (System.Data.SqlClient): a connection to one
// database of this machine's "server", kept as the SQLite file <Database>.db in the data folder.
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : DbConnection
    {
        /// <summary>The variable that names the data folder; else it is the folder of the install scripts.</summary>
        public const string DataFolderVariable = "SQLSTANDIN_DATA";

        string connectionString = "";
        ConnectionState state = ConnectionState.Closed;

        internal SQLiteConnection Inner { get; private set; }

        public SqlConnection() { }

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public event SqlInfoMessageEventHandler InfoMessage;

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        public override string Database
        {
            get
            {
                var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
                object name;
                if (builder.TryGetValue("Database", out name) || builder.TryGetValue("Initial Catalog", out name))
                    return (string)name;
                return "master";
            }
        }

        /// <summary>
        /// This is fixed here, whereas SqlClient returns the server named by the connection string.
        /// </summary>
        public override string DataSource
        {
            get { return "."; }
        }

        public override string ServerVersion
        {
            // This version is fixed and is given even while the connection is closed; SqlClient
            // reports the server's version and throws InvalidOperationException when the
            // connection is closed.
            get { return "10.50.0000"; }
        }

        public override ConnectionState State
        {
            get { return state; }
        }

        public override void Open()
        {
            if (state == ConnectionState.Open)
                throw new InvalidOperationException("Die Verbindung wurde nicht geschlossen. Der aktuelle Verbindungsstatus ist geöffnet.");
            // Only the database name from the connection string is used here; server, credentials
            // and timeouts are ignored, whereas SqlClient connects with them.
            string file = OpenDatabaseFile(Database);
            Inner = new SQLiteConnection("Data Source=" + file + ";Pooling=False");
            try
            {
                Inner.Open();
            }
            catch (SQLiteException e)
            {
                throw new SqlException(e.Message, e);
            }
            SetState(ConnectionState.Open);
        }

        public override void Close()
        {
            if (state == ConnectionState.Closed) return;
            Inner.Close();
            Inner = null;
            SetState(ConnectionState.Closed);
        }

        void SetState(ConnectionState newState)
        {
            var e = new StateChangeEventArgs(state, newState);
            state = newState;
            OnStateChange(e);
        }

        internal void OnInfoMessage(string message)
        {
            if (InfoMessage != null) InfoMessage(this, new SqlInfoMessageEventArgs(message));
        }

        public new SqlCommand CreateCommand()
        {
            return new SqlCommand(null, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        /// <summary>
        /// Transactions are not supported here, whereas SqlClient begins one on the server.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This always throws here, whereas SqlClient switches the open connection to the named
        /// database.
        /// </summary>
        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The file of a database; one that is not there yet is created from its install script
        /// &lt;name&gt;.sql, found in the program's folder or one above it.
        /// </summary>
        static string OpenDatabaseFile(string name)
        {
            string script = FindInstallScript(name);
            string folder = Environment.GetEnvironmentVariable(DataFolderVariable);
            if (string.IsNullOrEmpty(folder) && script != null) folder = Path.GetDirectoryName(script);
            string file = string.IsNullOrEmpty(folder) ? null : Path.Combine(folder, name + ".db");
            if (file != null && File.Exists(file)) return file;
            if (script == null) throw new SqlException("Die Datenbank \"" + name + "\" ist nicht vorhanden.", null);
            Directory.CreateDirectory(folder);
            // Built under a name of its own, so that a second process never opens half a database.
            string partial = file + "." + Environment.ProcessId + ".new";
            using (var setup = new SqlConnection())
            {
                setup.Inner = new SQLiteConnection("Data Source=" + partial + ";Pooling=False");
                setup.Inner.Open();
                setup.state = ConnectionState.Open;
                foreach (string batch in Regex.Split(File.ReadAllText(script), @"^\s*GO\s*$", RegexOptions.Multiline))
                    if (batch.Trim().Length > 0) new SqlCommand(batch, setup).ExecuteNonQuery();
            }
            try
            {
                File.Move(partial, file);
            }
            catch (IOException) when (File.Exists(file))
            {
                File.Delete(partial);
            }
            return file;
        }

        static string FindInstallScript(string name)
        {
            for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string script = Path.Combine(dir.FullName, name + ".sql");
                if (File.Exists(script)) return script;
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }
}
