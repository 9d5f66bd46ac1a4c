// Stand-in for SqlClient's SqlException: what the database refuses, with the engine's message.
using System.Data.Common;

namespace System.Data.SqlClient
{
    public sealed class SqlException : DbException
    {
        internal SqlException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
