// Stand-in for SqlClient's InfoMessage event data: a message the server sends besides the results.
namespace System.Data.SqlClient
{
    public delegate void SqlInfoMessageEventHandler(object sender, SqlInfoMessageEventArgs e);

    public sealed class SqlInfoMessageEventArgs : EventArgs
    {
        internal SqlInfoMessageEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}
