/*
 * Shows that the logical | operator evaluates both operands, unlike the short-circuit || operator.
 */
using System;

namespace LogischeOperatoren
{
    class Program
    {
        static void Main(string[] args)
        {
            int a = 8;
            int b = 9;

            // Because | is used, DoSomething runs and prints even though 8 != 9 already makes the
            // condition true.
            if (a != b | DoSomething())
            {
                Console.WriteLine("Bedingung ist erfüllt");
            }
            Console.ReadLine();
        } // Ende der Main-Funktion

        private static bool DoSomething()
        {
            Console.WriteLine("Aufruf der TestFunction");
            return true;
        }

    }
}
