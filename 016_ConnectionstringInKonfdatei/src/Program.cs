using System;
using System.Data.SqlClient;
using System.Configuration;

namespace ConnectionstringInKonfdatei
{
    /// <summary>
    /// Console entry type; holds only Main.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Reads the "SQL2008" connection string from the exe's config; when that entry is missing,
        /// a default for the local SQL Express instance is added and saved before connecting. The
        /// saved entry is only visible to ConfigurationManager after a restart, so the local object
        /// is used directly on this run.
        /// </summary>
        static void Main(string[] args)
        {
            // Connectionstring in der App.config unter <connectionStrings> und im Unterknoten <add>  eintragen
            // <add name="SQL2008" connectionString="Data Source=.\sqlexpress;Initial Catalog=Northwind;Integrated Security=true"/>
            // gegebenenfalls die App.Config anlegen
            // ProjektSolutionExplorer->Rechtsklick->Hinzufügen->neues Element->Anwendungskonfigurationsdatei
            // Ebenso die Referenz auf die System.Configuration einbinden in den Projektverweisen



            // Connection StringDefinition holen
            // Objekt "connectionStrings" aus dem ConfigurationManager holen
            ConnectionStringSettings connStringSettings = ConfigurationManager.ConnectionStrings["SQL2008"];

            // wir erstellen ein Konfigurationsobjekt connStringSettings auf der Ebene der exe, wenn der nicht schon vorhanden ist
            if (connStringSettings == null)
            {
                // Neues Objekt
                connStringSettings = new ConnectionStringSettings();

                // Namensgebung
                connStringSettings.Name = "SQL2008";

                // Your first Connectionstring
                connStringSettings.ConnectionString = @"Data Source=.\sqlexpress;Initial Catalog=Northwind;Integrated Security=true";

                // wir holen die Objekte auf Ebene exe Konfigurationsdatei
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                // fügen wir der Konfiguration ein weiteres add Element dazu
                // Hier schreiben wir sozusagen 
                // <add name="SQL2008" connectionString="Data Source=.\sqlexpress;Initial Catalog=Northwind;Integrated Security=true"/>
                // in die Datei
                config.ConnectionStrings.ConnectionStrings.Add(connStringSettings);

                // und schreiben alles auf den Datenträger
                config.Save();
            }

            // hier greifen wir jetzt auf die ConnectionSettings zu
            SqlConnection con1 = new SqlConnection(connStringSettings.ConnectionString);

            // und bauen die Verbindung auf
            con1.Open();
            // Open throws if the server or the Northwind database cannot be reached, so this
            // message only appears after a successful connect; no try/finally surrounds it, so on
            // failure Close is never reached.
            Console.WriteLine("Verbindung geöffnet");

            // und bauen die Verbindung wieder ab
            con1.Close();

            // wir halten die Konsole an
            Console.ReadLine();
        }
    }
}
