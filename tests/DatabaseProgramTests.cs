/*
 * Checks the samples that use connections, commands and data readers directly, comparing their
 * standard output and sometimes their exit code or a file they write. Each test gets a new data
 * folder; where two programs, or two runs of one program, share a folder, the later output proves
 * what the earlier run changed.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace BackEnd.Tests
{
    public class DatabaseProgramTests
    {
        [Fact]
        public void Insert_ThenDelete_CountsWhatWasInserted()
        {
            string data = Programs.FreshDataFolder();
            // 004 prints nothing; 025 then deletes the one inserted row, and a second 025 run
            // finds none left, which gives 1 and then 0.
            Assert.Equal("", Programs.Run("004_DatenstzeHinzufgen", dataDir: data).Out);
            Assert.Equal("Anzahl der gelöschten Datensätze = 1\n", Programs.Run("025_DatenstzeLschen", dataDir: data).Out);
            Assert.Equal("Anzahl der gelöschten Datensätze = 0\n", Programs.Run("025_DatenstzeLschen", dataDir: data).Out);
        }

        [Fact]
        public void ExecuteNonQuery_UpdatesChaiOnlyOnce()
        {
            string data = Programs.FreshDataFolder();
            Assert.Equal("Erfolgreich aktualisiert!\n", Programs.Run("011_ExecuteNonQuerySample", dataDir: data).Out);
            // The second run on the same folder prints nothing, so the message only shows while
            // the first change is still to be made.
            Assert.Equal("", Programs.Run("011_ExecuteNonQuerySample", dataDir: data).Out);
        }

        [Fact]
        public void ConnectionStringInConfig_IsWrittenThenRead()
        {
            // The config lives in the program's build folder, not in the temp data folder, so it
            // is deleted first to make the first run write it anew; the second run then opens the
            // connection from the saved entry.
            string config = Path.Combine(Programs.Root, "016_ConnectionstringInKonfdatei", "bin", "Debug", "016_ConnectionstringInKonfdatei.dll.config");
            File.Delete(config);
            string data = Programs.FreshDataFolder();
            Assert.Equal("Verbindung geöffnet\n", Programs.Run("016_ConnectionstringInKonfdatei", dataDir: data).Out);
            Assert.Contains("name=\"SQL2008\"", File.ReadAllText(config));
            Assert.Equal("Verbindung geöffnet\n", Programs.Run("016_ConnectionstringInKonfdatei", dataDir: data).Out);
        }

        [Fact]
        public void Pooling_OpensTenTimesQuietly()
        {
            var result = Programs.Run("023_VerbindungsPooling", dataDir: Programs.FreshDataFolder());
            Assert.Equal(0, result.ExitCode);
            Assert.Equal("", result.Out);
        }

        [Fact]
        public void StateChange_ReportsOpenAndClose()
        {
            // Exactly these two lines: one state change when the connection opens, one when it
            // closes.
            Assert.Equal(new[] { "Zustand: von Closed nach Open", "Zustand: von Open nach Closed" },
                Programs.Run("024_StateChangeEvent", dataDir: Programs.FreshDataFolder()).Lines);
        }

        [Fact]
        public void ParameterisedQuery_FindsKonbuAndCategoryOne()
        {
            var lines = Programs.Run("027_ParametrisierteAbfrage", dataDir: Programs.FreshDataFolder()).Lines;
            // 13 result rows, Chai (ID 1) first and Konbu (ID 13) among them; columns are padded
            // to 5 and 35 characters.
            Assert.Equal(13, lines.Length);
            Assert.Equal("1    Chai                               18.0000", lines[0]);
            Assert.Contains("13   Konbu                              6.0000", lines);
        }

        [Fact]
        public void DataReader_ListsAllProductsCheapestFirst()
        {
            var lines = Programs.Run("029_DataReaderSample", dataDir: Programs.FreshDataFolder()).Lines;
            Assert.Equal(77, lines.Length);
            Assert.Equal("Geitost                            2.5000", lines[0]);
            Assert.Equal("Côte de Blaye                      263.5000", lines[76]);
            // The name column is padded to 35 characters, so the price starts at index 35
            // ("Geitost" plus padding, then "2.5000"); invariant culture parses the '.' separator,
            // and comparing with a sorted copy proves the ascending order.
            var prices = lines.Select(l => decimal.Parse(l.Substring(35), System.Globalization.CultureInfo.InvariantCulture)).ToList();
            Assert.Equal(prices.OrderBy(p => p), prices);
        }

        [Fact]
        public void SchemaTable_DescribesTheThreeColumns()
        {
            var lines = Programs.Run("060_GetSchemaTableSample", dataDir: Programs.FreshDataFolder()).Lines;
            // TrimEnd removes the padding after the last column; Skip(2) passes over the header
            // and the line after it, and ProductName's row shows ordinal 1 and size 40 with no
            // precision.
            Assert.Equal("ColumnName     ColumnOrdinal  ColumnSize     NumericPrecision", lines[0].TrimEnd());
            Assert.Equal(new[] { "ProductID", "ProductName", "UnitsInStock" }, lines.Skip(2).Select(l => l.Split(' ')[0]));
            Assert.Equal("ProductName    1              40", lines[3].TrimEnd());
        }
    }
}
