/*
 * Runs the Entity Framework samples without a data folder, so the child gets no SQLSTANDIN_DATA
 * from the test; X64Fact marks each test skipped when the process is not x64. The tests check the
 * generated SQL text and the rows printed.
 */
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>System.Data.SQLite.Core, under EF6, ships its native SQLite for x64 only.</summary>
    public sealed class X64FactAttribute : FactAttribute
    {
        public X64FactAttribute()
        {
            if (RuntimeInformation.ProcessArchitecture != Architecture.X64)
                Skip = "System.Data.SQLite.Core has no native SQLite for " + RuntimeInformation.ProcessArchitecture;
        }
    }

    public class EntityFrameworkProgramTests
    {
        [X64Fact]
        public void ObjectSet_PrintsItsSqlAndEveryProduct()
        {
            var result = Programs.Run("014_ConsoleApplication");
            Assert.StartsWith("SELECT \n[Extent1].[ProductID] AS [ProductID], ", result.Out);
            Assert.Contains("FROM [Products] AS [Extent1]\n", result.Out);
            // Counts lines that start with digits, spaces and then a non-space, i.e. an ID and a
            // name; at least 77, since other printed lines may match too.
            Assert.True(result.Lines.Count(l => Regex.IsMatch(l, @"^\d+ +\S")) >= 77);
        }

        [X64Fact]
        public void NewProduct_KnowsItsCategory()
        {
            Assert.Equal("Beverages\n", Programs.Run("020_TestApplication").Out);
        }
    }
}
