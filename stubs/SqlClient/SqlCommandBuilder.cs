// Stand-in for SqlClient's SqlCommandBuilder: the framework's DbCommandBuilder generates INSERT,
// UPDATE and DELETE from the schema of the adapter's SELECT.
using System.Data.Common;

namespace System.Data.SqlClient
{
    public sealed class SqlCommandBuilder : DbCommandBuilder
    {
        public SqlCommandBuilder(SqlDataAdapter adapter)
        {
            QuotePrefix = "[";
            QuoteSuffix = "]";
            DataAdapter = adapter;
        }

        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }

        protected override string GetParameterName(int parameterOrdinal)
        {
            return "@p" + parameterOrdinal;
        }

        protected override string GetParameterName(string parameterName)
        {
            return "@" + parameterName;
        }

        protected override string GetParameterPlaceholder(int parameterOrdinal)
        {
            return "@p" + parameterOrdinal;
        }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            // Called with the new adapter before DataAdapter is set to it, with the old one while it still is.
            if (adapter == DataAdapter) ((SqlDataAdapter)adapter).RowUpdating -= Handler;
            else ((SqlDataAdapter)adapter).RowUpdating += Handler;
        }

        void Handler(object sender, RowUpdatingEventArgs e)
        {
            RowUpdatingHandler(e);
        }
    }
}
