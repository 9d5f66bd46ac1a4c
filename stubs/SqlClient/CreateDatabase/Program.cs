// Part of the SQL Server stand-in: opens the database named by the argument, which creates it from
// its install script when it is not there yet.
using System.Data.SqlClient;

namespace CreateDatabase
{
    class Program
    {
        static void Main(string[] args)
        {
            using (var connection = new SqlConnection("Database=" + args[0]))
            {
                connection.Open();
            }
        }
    }
}
