/*
 * Starts the built sample programs for the tests and collects what they print. Root is found once
 * by walking up from the test binaries to the folder holding BackEnd.slnx, and each program runs
 * from its bin/Debug folder through dotnet. Running starts the process and reads stdout and stderr
 * in the background from the start; a test may then call WaitFor and Send in any order and must
 * end with Finish, which closes input, waits for the exit and returns a Result. Programs.Run does
 * all three steps for a single input.
 */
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
            // A GUID in "N" form (32 hex digits, no dashes) gives each call its own folder under
            // the temp path.
            string folder = Path.Combine(Path.GetTempPath(), "backend-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// The default input is one Enter, enough for a program that waits for a key press before
        /// it ends.
        /// </summary>
        public static Result Run(string folder, string input = "\n", string args = "", string dataDir = null)
        {
            var running = new Running(folder, args, dataDir);
            running.Send(input);
            return running.Finish();
        }
    }

    /// <summary>A started program, whose output can be awaited before the next input is typed.</summary>
    sealed class Running
    {
        readonly Process process;
        readonly System.Text.StringBuilder output = new System.Text.StringBuilder();
        readonly System.Threading.Tasks.Task<string> stderr;
        readonly System.Threading.Tasks.Task reading;

        public Running(string folder, string args = "", string dataDir = null)
        {
            string outDir = Path.Combine(Programs.Root, folder, "bin", "Debug");
            var info = new ProcessStartInfo("dotnet", "\"" + folder + ".dll\" " + args)
            {
                WorkingDirectory = outDir,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // Only set when a folder is given; otherwise the child inherits the test process's
            // environment unchanged.
            if (dataDir != null) info.Environment["SQLSTANDIN_DATA"] = dataDir;
            process = Process.Start(info);
            // Both pipes are drained from the start, stderr by ReadToEndAsync and stdout by the
            // task below, so a program writing a lot cannot block on a full pipe.
            stderr = process.StandardError.ReadToEndAsync();
            reading = System.Threading.Tasks.Task.Run(() =>
            {
                var buffer = new char[4096];
                int n;
                // Reads chunks rather than lines, so a prompt printed without a line break still
                // reaches the buffer for WaitFor; Read returns 0 at end of stream, which ends the
                // task.
                while ((n = process.StandardOutput.Read(buffer, 0, buffer.Length)) > 0)
                    lock (output) output.Append(buffer, 0, n);
            });
        }

        public string Output
        {
            // The lock matches the one in the reading task; CRLF is turned into LF so expected
            // texts only use '\n'.
            get { lock (output) return output.ToString().Replace("\r\n", "\n"); }
        }

        /// <summary>Waits, at most a minute, until the output contains the text.</summary>
        public void WaitFor(string text)
        {
            var clock = Stopwatch.StartNew();
            // Polls every 20 ms and returns silently on timeout or when the program has exited, so
            // a missing text only shows up in the test's later asserts.
            while (!Output.Contains(text) && !process.HasExited && clock.Elapsed.TotalSeconds < 60)
                System.Threading.Thread.Sleep(20);
        }

        public void Send(string input)
        {
            try
            {
                process.StandardInput.Write(input);
                process.StandardInput.Flush();
            }
            catch (IOException)
            {
                // The program has already ended.
            }
        }

        public Result Finish()
        {
            try
            {
                // Closing stdin gives the program end of input, so a read still pending returns
                // instead of waiting forever.
                process.StandardInput.Close();
            }
            catch (IOException) { }
            process.WaitForExit();
            // Waiting for the reading task after the exit makes sure all stdout is in the buffer
            // before Output is taken.
            reading.Wait();
            return new Result(Output, stderr.Result, process.ExitCode);
        }
    }

    record Result(string Out, string Err, int ExitCode)
    {
        /// <summary>
        /// Empty entries are removed, so "a\n\nb\n" gives ["a", "b"]: blank lines and the trailing
        /// newline vanish.
        /// </summary>
        public string[] Lines => Out.Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }
}
