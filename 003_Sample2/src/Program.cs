/*
 * Creates one aeroplane and one helicopter, starts each, then waits for a line of console input
 * before exiting.
 */
using System;

namespace Sample2
{
    class Program
    {
        static void Main(string[] args)
        {
            Flugzeug p1 = new Flugzeug();
            p1.Starten();
            Hubschrauber p2 = new Hubschrauber();
            p2.Starten();
            Console.ReadLine();

        }
    }
}
