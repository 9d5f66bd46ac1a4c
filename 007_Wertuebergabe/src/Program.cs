/*
 * Shows passing an int by value: DoSomething's assignment changes only its own copy.
 */
using System;

namespace Wertuebergabe
{
    class Program
    {
        static void Main(string[] args)
        {
            int value = 3;

            /* Wert wird Übergeben */
            DoSomething(value);

            // Prints value = 3, not 550.
            Console.WriteLine("value = {0}", value);
            Console.ReadLine();
        }

        static void DoSomething(int param)
        {
            param = 550;
        }
    }
}
