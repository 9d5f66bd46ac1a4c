// Stand-in for SqlClient's SqlDataAdapter: the framework's DbDataAdapter over the stand-in's commands.
using System.Data.Common;

namespace System.Data.SqlClient
{
    public delegate void SqlRowUpdatedEventHandler(object sender, SqlRowUpdatedEventArgs e);

    public sealed class SqlRowUpdatedEventArgs : RowUpdatedEventArgs
    {
        public SqlRowUpdatedEventArgs(DataRow row, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
            : base(row, command, statementType, tableMapping) { }
    }

    public sealed class SqlDataAdapter : DbDataAdapter
    {
        public SqlDataAdapter() { }

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
        {
            SelectCommand = new SqlCommand(selectCommandText, selectConnection);
        }

        public event SqlRowUpdatedEventHandler RowUpdated;

        /// <summary>What SqlCommandBuilder hooks into to hand the adapter the commands it generates.</summary>
        internal event EventHandler<RowUpdatingEventArgs> RowUpdating;

        protected override RowUpdatedEventArgs CreateRowUpdatedEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        {
            return new SqlRowUpdatedEventArgs(dataRow, command, statementType, tableMapping);
        }

        /// <summary>
        /// RowUpdating is internal here, so only the command builder can handle it; SqlClient's
        /// adapter offers it as a public event with its own argument type.
        /// </summary>
        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            if (RowUpdating != null) RowUpdating(this, value);
        }

        protected override void OnRowUpdated(RowUpdatedEventArgs value)
        {
            if (RowUpdated != null) RowUpdated(this, (SqlRowUpdatedEventArgs)value);
        }
    }
}
