using System;
using System.Diagnostics;
using System.IO;

namespace BackEnd.Tests
{
    /// <summary>Starts a built program as a user does: its output folder as working folder, input on stdin.</summary>
    static class Programs
    {
        public static readonly string Root = FindRoot();

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "BackEnd.slnx"))) dir = dir.Parent;
            return dir.FullName;
        }

        /// <summary>A new, empty data folder: the stand-in creates the database there from Northwind.sql.</summary>
        public static string FreshDataFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "backend-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static Result Run(string folder, string input = "\n", string args = "", string dataDir = null)
        {
            string outDir = Path.Combine(Root, folder, "bin", "Debug");
            var info = new ProcessStartInfo("dotnet", "\"" + folder + ".dll\" " + args)
            {
                WorkingDirectory = outDir,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            if (dataDir != null) info.Environment["SQLSTANDIN_DATA"] = dataDir;
            using var process = Process.Start(info);
            var stderr = process.StandardError.ReadToEndAsync();
            process.StandardInput.Write(input);
            process.StandardInput.Close();
            string stdout = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return new Result(stdout.Replace("\r\n", "\n"), stderr.Result, process.ExitCode);
        }
    }

    record Result(string Out, string Err, int ExitCode)
    {
        public string[] Lines => Out.Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }
}
