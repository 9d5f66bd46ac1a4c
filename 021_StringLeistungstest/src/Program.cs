/*
 * Times 50,000 one-character string appends and prints the elapsed milliseconds, then waits for
 * Enter.
 */
using System;
using System.Diagnostics;

namespace String_Leistungstest {
    class Program {
        static void Main(string[] args) {
            Stopwatch stopWatch = new Stopwatch();
            string test_string = "";

            stopWatch.Start();
            for (int i = 0; i < 50000; i++) {
                // Strings are immutable, so each append copies every earlier character into a new
                // string.
                test_string += "x";
            }
            stopWatch.Stop();

            Console.WriteLine("Zeit: {0}", stopWatch.ElapsedMilliseconds);
            Console.ReadLine();
        }

    }
}
