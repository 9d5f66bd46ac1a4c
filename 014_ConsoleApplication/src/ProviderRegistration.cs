using System.Data.Common;
using System.Runtime.CompilerServices;

namespace ConsoleApplication {
    /// <summary>
    /// Registers the ADO.NET provider that the connection string names before the first query; on
    /// .NET the DbProviderFactories section of a config file is not read.
    /// </summary>
    static class ProviderRegistration {
        [ModuleInitializer]
        internal static void Register() {
            DbProviderFactories.RegisterFactory("System.Data.SQLite.EF6", "System.Data.SQLite.EF6.SQLiteProviderFactory, System.Data.SQLite.EF6");
        }
    }
}
