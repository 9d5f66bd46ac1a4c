/*
 * Runs each DataSet sample as its own process, most often against a new data folder, and compares
 * its console output with the exact expected text. A fresh folder per test keeps one test's
 * inserts and updates out of another's data. Where a test hands the same folder to two programs,
 * or to one program twice, the second run shows what the first one wrote. Running is used instead
 * of Programs.Run where another program must change the data while the sample waits for input.
 */
using System.Linq;
using Xunit;

namespace BackEnd.Tests
{
    public class DataSetProgramTests
    {
        [Fact]
        public void FillError_ReportsTheMissingMapping()
        {
            var result = Programs.Run("039_FillErrorSample", dataDir: Programs.FreshDataFolder());
            Assert.Equal("Missing SourceTable mapping: 'Artikel'\n", result.Out);
        }

        [Fact]
        public void ModifiedRows_ListDeletedChangedAndNew()
        {
            // Each group (deleted, modified, new) closes with a 40-dash line; Lines drops empty
            // lines, so blank lines the program prints don't count here.
            Assert.Equal(new[]
            {
                "Gelöscht: Chef Anton's Gumbo Mix", new string('-', 40),
                "Modifiziert: Tofu", "Alter Wert: 35", "Neuer Wert: 1000", new string('-', 40),
                "Neue Datenzeile: Camembert", new string('-', 40),
            }, Programs.Run("047_AusgabeModifizierterDaten", dataDir: Programs.FreshDataFolder()).Lines);
        }

        [Fact]
        public void CommandBuilder_InsertsCamembertAndUpdatesTofu()
        {
            // One folder for both runs, so 073 reads the rows 052 has just inserted and updated.
            string data = Programs.FreshDataFolder();
            Assert.Equal("2 Datenzeilen aktualisiert\n", Programs.Run("052_CommandBuilderSample", dataDir: data).Out);
            var stock = Programs.Run("073_ToTableMethod", dataDir: data).Lines;
            // 073 lists C-products under 30: the new Camembert (price 0) is one of them.
            Assert.Contains("0.0000    Camembert", stock);
        }

        [Fact]
        public void DataRelation_ListsEachOrderWithItsArticles()
        {
            // Ten orders are listed in all; the first block is the order number, three article
            // lines and a 40-dash separator, and the output also ends with a separator.
            var lines = Programs.Run("053_DataRelationNavigation", dataDir: Programs.FreshDataFolder()).Lines;
            Assert.Equal(10, lines.Count(l => l.StartsWith("Bestellnummer: ")));
            Assert.Equal(new[] { "Bestellnummer: 10248", "Artikel: Queso Cabrales", "Artikel: Singaporean Hokkien Fried Mee", "Artikel: Mozzarella di Giovanni", new string('-', 40) },
                lines.Take(5));
            Assert.Equal(new string('-', 40), lines.Last());
        }

        [Fact]
        public void FailedUpdate_WritesTheTypedName()
        {
            string data = Programs.FreshDataFolder();
            // The first run's listing still contains Chai; the second run on the same folder, with
            // a throwaway input, lists ID 1 as Grüner Tee, so the name typed in the first run
            // reached the data.
            var result = Programs.Run("057_FehlgeschlageneAktualisierung", "Grüner Tee\n\n", dataDir: data);
            Assert.Contains("1                                  Chai", result.Lines);
            Assert.Equal("Abfrageergebnis:", result.Lines[0]);
            Assert.Contains("1                                  Grüner Tee", Programs.Run("057_FehlgeschlageneAktualisierung", "x\n\n", dataDir: data).Lines);
        }

        [Fact]
        public void ManualUpdate_SucceedsOrReportsTheConflictingRow()
        {
            string data = Programs.FreshDataFolder();
            // Without a concurrent change the update goes through and the success text is the last
            // output.
            Assert.EndsWith("Die Aktualisierung war erfolgreich.\n", Programs.Run("062_ManuelleAktualisierung", "\n\n", dataDir: data).Out);

            data = Programs.FreshDataFolder();
            // Running lets the test wait until the prompt appears before the other program changes
            // the data and the two Enter presses are sent.
            var running = new Running("062_ManuelleAktualisierung", dataDir: data);
            running.WaitFor("Konflikt simulieren ...");
            // Another connection renames Chai, the first of the changed rows, meanwhile.
            Assert.Equal("Erfolgreich aktualisiert!\n", Programs.Run("011_ExecuteNonQuerySample", dataDir: data).Out);
            running.Send("\n\n");
            var lines = running.Finish().Lines;
            // The prompt is written without a line break, so it shares the first line with the
            // heading; exactly two lines means row 1 is the only failed row.
            Assert.Equal("Konflikt simulieren ...Folgende Zeilen konnten nicht aktualisiert werden:", lines[0]);
            Assert.StartsWith("ID: 1, Fehler: Concurrency violation", lines[1]);
            Assert.Equal(2, lines.Length);
        }

        [Fact]
        public void SchemaByCode_UpdatesOrRefusesALongName()
        {
            string data = Programs.FreshDataFolder();
            Assert.Equal("Produktname ändern: Aktualisierung erfolgreich.\n", Programs.Run("072_SchemaPerCode", "Grüner Tee\n\n", dataDir: data).Out);
            // 41 characters is one more than the 40 that the previous run accepted; the refusal
            // shows on stderr naming MaxLength, and the following 057 run shows that the stored
            // name is still Grüner Tee.
            var refused = Programs.Run("072_SchemaPerCode", new string('x', 41) + "\n\n", dataDir: data);
            Assert.Contains("MaxLength", refused.Err);
            Assert.DoesNotContain("Aktualisierung erfolgreich.", refused.Out);
            Assert.Contains("1                                  Grüner Tee", Programs.Run("057_FehlgeschlageneAktualisierung", "x\n\n", dataDir: data).Lines);
        }

        [Fact]
        public void ToTable_ListsCheapCProductsPriceFirst()
        {
            // The expected order is not by price (22.0000 comes before 21.3500), so this pins the
            // rows in the order the program gives them, with the price padded to a ten-character
            // column in front of the name.
            Assert.Equal(new[] { "18.0000   Chai", "19.0000   Chang", "22.0000   Chef Anton's Cajun Seasoning", "21.3500   Chef Anton's Gumbo Mix", "18.0000   Chartreuse verte", "12.7500   Chocolade" },
                Programs.Run("073_ToTableMethod", dataDir: Programs.FreshDataFolder()).Lines);
        }
    }
}
