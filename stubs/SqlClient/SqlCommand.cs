// Stand-in for SqlClient's SqlCommand, and for the part of SQL Server that runs a batch: SQLite runs
// the SQL itself; what only the server knows is run here: PRINT, WAITFOR DELAY, SELECT @variable = ...,
// @@IDENTITY, @@ROWCOUNT, and the stored procedures that CREATE PROCEDURE keeps, with RETURN.
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace System.Data.SqlClient
{
    public sealed class SqlCommand : DbCommand
    {
        const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        /// <summary>
        /// Only a PRINT of a single quoted literal is recognised here; SQL Server also prints
        /// expressions and variables, which this class passes on to SQLite as plain SQL.
        /// </summary>
        static readonly Regex Print = new Regex(@"^PRINT\s+'(.*)'$", Options);
        static readonly Regex WaitFor = new Regex(@"^WAITFOR\s+DELAY\s+'([^']*)'$", Options);
        static readonly Regex Assign = new Regex(@"^SELECT\s+(@\w+\s*=.*?)(\s+FROM\s.*)?$", Options);
        static readonly Regex Return = new Regex(@"^RETURN\b\s*(.*)$", Options);
        static readonly Regex CreateProcedure = new Regex(@"^\s*CREATE\s+PROC(?:EDURE)?\s+\[?(\w+)\]?(.*?)\bAS\b(.*)$", Options);

        SqlConnection connection;
        readonly SqlParameterCollection parameters = new SqlParameterCollection();
        int rowCount;
        object returnValue;

        public SqlCommand() { }

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            CommandText = cmdText;
            this.connection = connection;
        }

        public override string CommandText { get; set; } = "";
        /// <summary>
        /// The timeout is never enforced, so a long WAITFOR DELAY or query runs to its end, where
        /// SqlClient throws a SqlException once the timeout has passed.
        /// </summary>
        public override int CommandTimeout { get; set; } = 30;
        /// <summary>
        /// TableDirect is accepted here and run as text, where SqlClient's setter rejects it with
        /// an ArgumentOutOfRangeException.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;
        /// <summary>
        /// This defaults to false here, whereas SqlClient's SqlCommand starts out design-time
        /// visible.
        /// </summary>
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;
        protected override DbTransaction DbTransaction { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (SqlConnection)value; }
        }

        public new SqlParameterCollection Parameters
        {
            get { return parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameters; }
        }

        /// <summary>
        /// Cancel does nothing here, so a running batch is not stopped, whereas SqlClient asks the
        /// server to cancel it.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }

        protected override DbParameter CreateDbParameter()
        {
            return new SqlParameter();
        }

        public override int ExecuteNonQuery()
        {
            var variables = Start();
            string definition = StripComments(CommandText);
            if (CommandType == CommandType.Text && CreateProcedure.IsMatch(definition))
            {
                KeepProcedure(definition);
                return -1;
            }
            rowCount = -1;
            using (SQLiteCommand last = RunBatch(variables))
            {
                if (last != null) rowCount = SqlDataReader.Run(() => last.ExecuteNonQuery());
            }
            Finish(variables);
            return rowCount;
        }

        public new SqlDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new SqlDataReader ExecuteReader(CommandBehavior behavior)
        {
            var variables = Start();
            SQLiteCommand last = RunBatch(variables) ?? Sqlite("SELECT 1 WHERE 0", variables);
            var reader = new SqlDataReader(last, behavior);
            Finish(variables);
            return reader;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        public override object ExecuteScalar()
        {
            using (SqlDataReader reader = ExecuteReader())
            {
                return reader.Read() ? reader.GetValue(0) : null;
            }
        }

        public IAsyncResult BeginExecuteReader()
        {
            return BeginExecuteReader(null, null);
        }

        /// <summary>The query runs on a pool thread; the result is complete once its reader is ready.</summary>
        public IAsyncResult BeginExecuteReader(AsyncCallback callback, object stateObject)
        {
            var task = Task.Factory.StartNew(state => ExecuteReader(), stateObject);
            if (callback != null) task.ContinueWith(t => callback(t));
            return task;
        }

        public SqlDataReader EndExecuteReader(IAsyncResult asyncResult)
        {
            return ((Task<SqlDataReader>)asyncResult).GetAwaiter().GetResult();
        }

        /// <summary>The batch's variables: the parameters, by name, with their values.</summary>
        Dictionary<string, object> Start()
        {
            if (connection == null || connection.State != ConnectionState.Open)
                throw new InvalidOperationException("Für ExecuteReader ist eine geöffnete und verfügbare Connection erforderlich. Der aktuelle Status der Verbindung ist geschlossen.");
            rowCount = 0;
            returnValue = 0;
            var variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (SqlParameter p in parameters)
                if (p.Direction != ParameterDirection.ReturnValue)
                    variables[Name(p.ParameterName)] = p.Direction == ParameterDirection.Output ? DBNull.Value : p.Value ?? DBNull.Value;
            return variables;
        }

        /// <summary>Output parameters and the return value are set when the batch completes.</summary>
        void Finish(Dictionary<string, object> variables)
        {
            foreach (SqlParameter p in parameters)
            {
                if (p.Direction == ParameterDirection.ReturnValue) p.Value = p.FromServer(returnValue);
                else if (p.Direction != ParameterDirection.Input) p.Value = p.FromServer(variables[Name(p.ParameterName)]);
            }
        }

        static string Name(string parameterName)
        {
            return parameterName.StartsWith("@") ? parameterName : "@" + parameterName;
        }

        /// <summary>
        /// Runs the batch (a procedure's body for CommandType.StoredProcedure) up to its closing
        /// plain statements, whose SQLite command it returns unrun (null when there are none).
        /// </summary>
        SQLiteCommand RunBatch(Dictionary<string, object> variables)
        {
            string batch = CommandType == CommandType.StoredProcedure ? ProcedureBody(variables) : CommandText;
            var plain = new StringBuilder();
            // A PRINT, WAITFOR, SELECT @variable or RETURN is recognised only when it stands alone
            // between semicolons, while SQL Server needs no semicolons between statements.
            foreach (string statement in Split(batch))
            {
                Match m;
                if ((m = Print.Match(statement)).Success)
                {
                    Flush(plain, variables);
                    connection.OnInfoMessage(m.Groups[1].Value.Replace("''", "'"));
                }
                else if ((m = WaitFor.Match(statement)).Success)
                {
                    Flush(plain, variables);
                    Thread.Sleep(TimeSpan.Parse(m.Groups[1].Value));
                }
                else if ((m = Assign.Match(statement)).Success)
                {
                    Flush(plain, variables);
                    AssignSelect(m.Groups[1].Value, m.Groups[2].Value, variables);
                }
                else if ((m = Return.Match(statement)).Success)
                {
                    Flush(plain, variables);
                    if (m.Groups[1].Value.Length > 0)
                        using (var value = Sqlite("SELECT " + m.Groups[1].Value, variables))
                            returnValue = SqlDataReader.Run(() => value.ExecuteScalar());
                    return null;
                }
                else plain.Append(statement).Append(";\n");
            }
            return plain.Length == 0 ? null : Sqlite(plain.ToString(), variables);
        }

        void Flush(StringBuilder plain, Dictionary<string, object> variables)
        {
            if (plain.Length == 0) return;
            using (var command = Sqlite(plain.ToString(), variables))
                rowCount = SqlDataReader.Run(() => command.ExecuteNonQuery());
            plain.Clear();
        }

        /// <summary>SELECT @a = x, @b = y FROM ...: each row found sets the variables; @@ROWCOUNT counts them.</summary>
        void AssignSelect(string assignments, string from, Dictionary<string, object> variables)
        {
            var names = new List<string>();
            var expressions = new List<string>();
            foreach (string assignment in assignments.Split(','))
            {
                int equals = assignment.IndexOf('=');
                names.Add(assignment.Substring(0, equals).Trim());
                expressions.Add(assignment.Substring(equals + 1).Trim());
            }
            rowCount = 0;
            using (var command = Sqlite("SELECT " + string.Join(", ", expressions) + from, variables))
            using (var reader = SqlDataReader.Run(() => command.ExecuteReader()))
            {
                while (reader.Read())
                {
                    rowCount++;
                    for (int i = 0; i < names.Count; i++) variables[names[i]] = reader.GetValue(i);
                }
            }
        }

        SQLiteCommand Sqlite(string sql, Dictionary<string, object> variables)
        {
            sql = Regex.Replace(sql, @"@@IDENTITY\b", "last_insert_rowid()", RegexOptions.IgnoreCase);
            // @@ROWCOUNT is replaced when a group of plain statements is built, so inside the
            // group it gives the count from before the group rather than from the statement just
            // before it, as SQL Server would.
            sql = Regex.Replace(sql, @"@@ROWCOUNT\b", rowCount.ToString(), RegexOptions.IgnoreCase);
            var command = new SQLiteCommand(sql, connection.Inner);
            foreach (var variable in variables)
                if (sql.IndexOf(variable.Key, StringComparison.OrdinalIgnoreCase) >= 0)
                    command.Parameters.AddWithValue(variable.Key, variable.Value);
            return command;
        }

        /// <summary>CREATE PROCEDURE: the server keeps the procedure's text under its name.</summary>
        void KeepProcedure(string definition)
        {
            using (var command = new SQLiteCommand("CREATE TABLE IF NOT EXISTS sys_procedures (Name nvarchar(128) PRIMARY KEY, Definition ntext); " +
                "INSERT OR REPLACE INTO sys_procedures (Name, Definition) VALUES (@name, @definition)", connection.Inner))
            {
                command.Parameters.AddWithValue("@name", CreateProcedure.Match(definition).Groups[1].Value);
                command.Parameters.AddWithValue("@definition", definition);
                SqlDataReader.Run(() => command.ExecuteNonQuery());
            }
        }

        /// <summary>The body of the procedure CommandText; its parameters become variables of the batch.</summary>
        string ProcedureBody(Dictionary<string, object> variables)
        {
            object definition;
            using (var command = new SQLiteCommand("SELECT Definition FROM sys_procedures WHERE Name = @name", connection.Inner))
            {
                command.Parameters.AddWithValue("@name", CommandText.Trim('[', ']'));
                definition = SqlDataReader.Run(() => command.ExecuteScalar());
            }
            if (definition == null)
                throw new SqlException("Die gespeicherte Prozedur '" + CommandText + "' wurde nicht gefunden.", null);
            Match m = CreateProcedure.Match((string)definition);
            foreach (string declaration in m.Groups[2].Value.Split(','))
            {
                string name = declaration.Trim().Split(' ', '\t', '\r', '\n')[0];
                if (name.StartsWith("@") && !variables.ContainsKey(name)) variables[name] = DBNull.Value;
            }
            return m.Groups[3].Value;
        }

        static string StripComments(string sql)
        {
            return string.Join(";\n", Split(sql));
        }

        /// <summary>The statements of a batch, split at semicolons outside quotes and brackets, without comments.</summary>
        static List<string> Split(string sql)
        {
            var statements = new List<string>();
            var current = new StringBuilder();
            char quote = '\0';
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (quote != '\0')
                {
                    if (c == quote) quote = '\0';
                }
                else if (c == '\'' || c == '"') quote = c;
                else if (c == '[') quote = ']';
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                    continue;
                }
                else if (c == ';')
                {
                    if (current.ToString().Trim().Length > 0) statements.Add(current.ToString().Trim());
                    current.Clear();
                    continue;
                }
                current.Append(c);
            }
            if (current.ToString().Trim().Length > 0) statements.Add(current.ToString().Trim());
            return statements;
        }
    }
}
