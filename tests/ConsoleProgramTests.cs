/*
 * Runs numbered console samples through Programs.Run, optionally feeding them standard input or
 * command-line arguments, and checks what they write to Out, Err and Lines and the exit code they
 * return. Most cases give the expected output as one string with lines joined by '|'. Samples
 * whose output depends on timing or thread scheduling are checked only by counts, order of values
 * or regex shape.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace BackEnd.Tests
{
    public class ConsoleProgramTests
    {
        /// <summary>
        /// Each expected string is split on '|', so an expected line can never contain a '|';
        /// "value = 3" stands for exactly one line of output.
        /// </summary>
        [Theory]
        [InlineData("003_Sample2", "Das Flugzeug startet.|Der Hubschrauber startet.")]
        [InlineData("006_Sample1", "Das Flugzeug startet.|Der Hubschrauber startet.")]
        [InlineData("042_Sample3", "Das Flugzeug startet.|Der Hubschrauber startet.")]
        [InlineData("007_Wertuebergabe", "value = 3")]
        [InlineData("012_QueueSample", "0|1|4|9|16|25|36|49|64|81|100")]
        [InlineData("013_FileStreamSample", "10|20|30|40|50|60|70|80|90|100")]
        [InlineData("017_PartielleMethoden", "Der alte Name '' wird geändert.|Name erfolgreich geändert.|Der alte Name 'Fischer' wird geändert.|Name erfolgreich geändert.|Müller")]
        [InlineData("022_OperatorberladungTrueFalse", "Wert ungleich 0")]
        [InlineData("032_SearchForElements", "Schmidt|Müller|Meier")]
        [InlineData("035_StackSample", "100|81|64|49|36|25|16|9|4|1|0")]
        [InlineData("038_EnumerationSample", "Karo|Herz|Pik|Kreuz")]
        [InlineData("040_LogischeOperatoren", "Aufruf der TestFunction|Bedingung ist erfüllt")]
        [InlineData("041_ArrayUebergabe", "Maximalwert = 29")]
        [InlineData("043_CancellationSample", "Abbruch der parallelen Operation ...|In catch: A task was canceled.")]
        [InlineData("044_MulticastDelegateSample1", "In der Methode 'DoSomething'|In der Methode 'DoSomethingMore'")]
        [InlineData("055_DynamicObjects", "Peter, 12, Bonn, 181812345")]
        [InlineData("063_IComparableSample", "Index: 0 / Wert: 3|Index: 1 / Wert: 35|Index: 2 / Wert: 56|Index: 3 / Wert: 72")]
        [InlineData("064_IComparerSample", "Liste nach Wohnorten sortiert|Name = Graubär     Wohnort = Aachen|Name = Meier       Wohnort = Berlin|Name = Arnhold     Wohnort = Köln|Liste nach Namen sortiert|Name = Arnhold     Wohnort = Köln|Name = Graubär     Wohnort = Aachen|Name = Meier       Wohnort = Berlin")]
        [InlineData("066_KontravarianzSample", "1520.53084433746|5541.769440932395|18145.839167134644|24328.49350939936")]
        [InlineData("067_KovarianzSample", "18626.502843133883|1661.9025137490005|1200|1600")]
        [InlineData("074_UserDefinedFilter", "Uwe|Udo")]
        [InlineData("076_XPathWithNamespaces", "Peter Schmidt|Anna Müller|Uwe Meier")]
        [InlineData("077_YieldSample", "Januar|Februar|März|April|Mai|Juni|Juli|August|September|Oktober|November|Dezember")]
        public void PrintsItsLines(string program, string expected)
        {
            // Assert.Equal compares the two sequences element by element, so a missing, extra or
            // reordered line fails the case.
            Assert.Equal(expected.Split('|'), Programs.Run(program).Lines);
        }

        [Fact]
        public void ThreadPriority_PrintsAllDotsAndGreetings()
        {
            // Thread interleaving varies from run to run, so only totals are checked, not the
            // order of the output.
            string output = Programs.Run("009_Threadprioritt").Out;
            // Regex.Matches counts non-overlapping occurrences; the pattern has no regex
            // metacharacters, so it matches the greeting literally.
            Assert.Equal(11, Regex.Matches(output, "It's me,Thread2").Count);
            // Every '.' anywhere in Out counts, including any inside other text the sample prints.
            Assert.Equal(501, output.Count(c => c == '.'));
        }

        [Theory]
        [InlineData("200", "200", null)]
        [InlineData("300", null, "System.OverflowException")]
        [InlineData("abc", null, "System.FormatException")]
        public void Checked_EchoesByteOrThrows(string input, string echoed, string exception)
        {
            // The trailing blank line gives the sample a second line to read if it asks for one.
            var result = Programs.Run("010_CheckedSample", input + "\n\n");
            // The prompt and the echoed value must share the first line, so the prompt is written
            // without a line break; when no echo is expected, only the exception's type name in
            // Err is checked.
            if (echoed != null) Assert.Equal("Geben Sie eine Zahl im Bereich von 0...32767 ein: " + echoed, result.Lines[0]);
            else Assert.Contains(exception, result.Err);
        }

        [Fact]
        public void SynchronizedThreads_CountEachNumberOnce()
        {
            // Every line must match the pattern; any other output line fails at the Assert.All
            // below.
            var numbers = Programs.Run("015_SynchronisierteThreads").Lines
                .Select(l => Regex.Match(l, @"^Zahl =\s+(\d+) Thread =\s+(\d+)$")).ToList();
            Assert.All(numbers, m => Assert.True(m.Success));
            // Only the Zahl group is compared, and it must run exactly 1 to 100 in order, whatever
            // thread printed each value.
            Assert.Equal(Enumerable.Range(1, 100), numbers.Select(m => int.Parse(m.Groups[1].Value)));
        }

        [Theory]
        [InlineData("3", "myArr[0] = 0|myArr[1] = 1|myArr[2] = 4", null)]
        [InlineData("-1", null, "System.OverflowException")]
        public void ArrayInitialisation_SquaresOrThrows(string count, string expected, string exception)
        {
            // For "3" the prompt is prefixed to the first result line, giving three lines that
            // start "Geben Sie…myArr[0] = 0".
            var result = Programs.Run("018_ArrayInitialisierung", count + "\n\n");
            if (expected != null) Assert.Equal(("Geben Sie die Anzahl der Elemente ein: " + expected).Split('|'), result.Lines);
            else Assert.Contains(exception, result.Err);
        }

        [Theory]
        [InlineData("021_StringLeistungstest", @"^Zeit: \d+\n$")]
        [InlineData("034_StringBuilderLeistungstest", @"^Zeit: \d+\n50000\n\d+\n$")]
        [InlineData("033_DataSample", @"^Message: .+\nDatum/Zeit: \S+ \S+\n$")]
        public void PrintsItsShape(string program, string pattern)
        {
            // Without RegexOptions.Multiline, ^ and $ anchor the whole Out string, and the literal
            // \n requires LF line endings between lines.
            Assert.Matches(pattern, Programs.Run(program).Out);
        }

        [Fact]
        public void MemberwiseClone_GivesTheCopyItsOwnOwner()
        {
            // Keeps the text after the first ':' on each line; a line with no ':' would throw
            // here.
            var hashes = Programs.Run("068_MemberwiseClonen").Lines.Select(l => l.Split(':')[1].Trim()).ToArray();
            Assert.NotEqual(hashes[0], hashes[1]);
        }

        [Fact]
        public void TextFile_PrintsTheFileOrSaysItIsMissing()
        {
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, "Hallo Datei");
            // EndsWith lets the prompt come before the file's content.
            Assert.EndsWith("Hallo Datei", Programs.Run("028_TextdateiMitFileStream", file + "\n\n").Out);
            // The path is assumed not to exist on the test machine.
            Assert.Contains("Die Datei /nirgends.txt existiert nicht!", Programs.Run("028_TextdateiMitFileStream", "/nirgends.txt\n\n").Out);
        }

        [Fact]
        public void Tree_DrawsRowsOrAsksForTheHeight()
        {
            // A height of 3 gives three rows of 1, 3 and 5 'M's, each padded on the left so the
            // rows are centred.
            Assert.Equal(new[] { "  M", " MMM", "MMMMM" }, Programs.Run("037_Baumstruktur", args: "3").Lines);
            Assert.Equal("Geben Sie beim Start der Anwendung einen Parameter an.", Programs.Run("037_Baumstruktur").Out);
        }

        [Fact]
        public void CovariantDelegates_ExitQuietly()
        {
            // An empty input string is supplied; the sample must print nothing and exit with code
            // 0.
            var result = Programs.Run("030_KovarianteKontravarianteDelegate", "");
            Assert.Equal(0, result.ExitCode);
            Assert.Equal("", result.Out);
        }
    }
}
