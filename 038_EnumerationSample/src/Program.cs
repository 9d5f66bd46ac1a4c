/*
 * Lists every Spielkarte member on the console, then waits for Enter.
 */
using System;

namespace EnumerationSample
{
    class Program
    {
        static void Main(string[] args)
        {
            // Das Array mit den enumerationwerten abfragen                                 
            foreach (Spielkarte karten in Enum.GetValues(typeof(Spielkarte)))
            {
                // Prints the name, such as Karo, not the number 9.
                Console.WriteLine(karten);
            }
            Console.ReadLine();
        }
    }
}
