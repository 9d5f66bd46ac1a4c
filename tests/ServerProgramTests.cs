/*
 * Tests samples that rely on server-side behaviour: info messages, asynchronous polling,
 * callbacks, stored procedures, identity keys and update conflicts. Most run the sample as a child
 * process on a fresh data folder; one calls the SqlClient classes in this test process. The
 * conflict test starts one program, changes the data with another program while the first waits,
 * and then lets the first continue.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace BackEnd.Tests
{
    public class ServerProgramTests
    {
        [Fact]
        public void InfoMessage_BringsThePrintText()
        {
            Assert.Equal("Meldung vom Server: Informationsmeldung\n", Programs.Run("031_InfoMessageEvent", dataDir: Programs.FreshDataFolder()).Out);
        }

        [Fact]
        public void Polling_CountsWhileTheQueryWaits()
        {
            var lines = Programs.Run("070_PollingSample", dataDir: Programs.FreshDataFolder()).Lines;
            // done is the index of the result line; every line before it is a counter from 0
            // upward, and the 77 lines after it are product names starting with Chai.
            int done = Array.IndexOf(lines, "Das Ergebnis liegt vor: .....");
            Assert.True(done > 0);
            Assert.Equal(Enumerable.Range(0, done).Select(i => i.ToString()), lines.Take(done));
            Assert.Equal(77, lines.Length - done - 1);
            Assert.Equal("Chai", lines[done + 1]);
        }

        [Fact]
        public void Callback_ListsProductsBesideTheCounter()
        {
            var running = new Running("049_CallbackMethodSample", dataDir: Programs.FreshDataFolder());
            // Waiting for both the last product name and counter 99 before Finish lets the program
            // print everything before its input is closed.
            running.WaitFor("Original Frankfurter grüne Soße");
            running.WaitFor("Counter = 99");
            var lines = running.Finish().Lines;
            Assert.Equal(Enumerable.Range(0, 100).Select(i => "Counter = " + i), lines.Where(l => l.StartsWith("Counter = ")));
            // Names are all lines that are neither counter lines nor 50-dash separators.
            var names = lines.Where(l => !l.StartsWith("Counter = ") && l != new string('-', 50)).ToList();
            Assert.Equal(77, names.Count);
            Assert.Equal("Chai", names[0]);
        }

        [Fact]
        public void StoredProcedure_FindsProductOne()
        {
            Assert.Equal(new[] { "Bezeichnung: Chai", "Preis:18.0000", "1 Datensatz gefunden." },
                Programs.Run("065_KomplexeStoredProcedure", dataDir: Programs.FreshDataFolder()).Lines);
        }

        [Fact]
        public void StoredProcedure_ReturnsZeroForAMissingProduct()
        {
            // The command runs in this test process, not in a child, so the data folder is set in
            // this process's environment.
            Environment.SetEnvironmentVariable(SqlConnection.DataFolderVariable, Programs.FreshDataFolder());
            var conn = new SqlConnection("Data Source=.;Database=Northwind;Integrated security=yes");
            var cmd = new SqlCommand("GetProduct", conn) { CommandType = CommandType.StoredProcedure };
            cmd.Parameters.Add("@RetValue", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
            // No product has ID 4711, so the procedure returns 0 and leaves the @Artikel output as
            // DBNull; the values are read after the connection is closed.
            cmd.Parameters.Add("@id", SqlDbType.Int).Value = 4711;
            cmd.Parameters.Add("@Artikel", SqlDbType.VarChar, 40).Direction = ParameterDirection.Output;
            cmd.Parameters.Add("@Preis", SqlDbType.Money).Direction = ParameterDirection.Output;
            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
            Assert.Equal(0, cmd.Parameters["@RetValue"].Value);
            Assert.Equal(DBNull.Value, cmd.Parameters["@Artikel"].Value);
        }

        [Fact]
        public void ManualUpdate_GetsIdentityKeysOrReportsTheConflict()
        {
            // The prompt shares the first line with row 1; the last two lines are the inserted
            // rows with the identity keys 78 and 79.
            var lines = Programs.Run("048_ManuelleAktualisierung", "\n\n", dataDir: Programs.FreshDataFolder()).Lines;
            Assert.Equal("Konflikt simulieren ...1    Pfeffer", lines[0]);
            Assert.Equal(new[] { "78   Suppenhuhn", "79   Aachener Printe" }, lines.Skip(77));

            string data = Programs.FreshDataFolder();
            var running = new Running("048_ManuelleAktualisierung", dataDir: data);
            running.WaitFor("Konflikt simulieren ...");
            // Between the prompt and the Enter presses, 011 changes row 1 on the same folder, so
            // the sample's update of that row meets a conflict.
            Assert.Equal("Erfolgreich aktualisiert!\n", Programs.Run("011_ExecuteNonQuerySample", dataDir: data).Out);
            running.Send("\n\n");
            lines = running.Finish().Lines;
            Assert.Equal("Konflikt simulieren ...Ein anderer User hat den Datensatz geändert.", lines[0]);
            Assert.Equal("1    Sojasauce                          18.0000     39", lines[3]);
            Assert.Equal("1    Pfeffer", lines[4]);
            Assert.Equal(new[] { "78   Suppenhuhn", "79   Aachener Printe" }, lines.Skip(81));
        }
    }
}
