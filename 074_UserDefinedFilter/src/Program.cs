/*
 * Prints the names shorter than four characters, then waits for Enter before exiting.
 */
using System;

namespace UserDefinedFilter
{
    class Program
    {
        static void Main(string[] args)
        {
            string[] names = { "Peter", "Uwe", "Willi", "Udo" };
            // Binds to the custom Where because System.Linq is not imported; only "Uwe" and "Udo"
            // pass.
            var shortNames = names.Where(name => name.Length < 4);
            foreach (var name in shortNames)
            {
                Console.WriteLine(name);
            }
            Console.ReadLine();
        }
    }
}
