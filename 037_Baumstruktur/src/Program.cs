/*
 * Prints a centered pyramid of "M" characters whose row count comes from the first command-line
 * argument, or a hint when none is given, then waits for Enter.
 */
using System;

namespace Baumstruktur
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Write("Geben Sie beim Start der Anwendung ");
                Console.Write("einen Parameter an.");
            }
            else
            {
                // Non-numeric text makes Convert.ToInt32 throw; zero or a negative height prints
                // no rows.
                int höhe = Convert.ToInt32(args[0]);
                for (int i = 1; i <= höhe; i++)
                {
                    // Row i gets höhe - i leading spaces and then 2i - 1 letters, so height 3
                    // yields "  M", " MMM", "MMMMM".
                    for (int j = 1; j <= (höhe - i); j++)
                    {
                        Console.Write(" ");
                    }
                    for (int j = 1; j <= (i * 2 - 1); j++)
                    {
                        Console.Write("M");
                    }
                    Console.WriteLine();
                }
            }
            Console.ReadLine();
        }
    }
}
