/*
 * Prints the maximum of a fixed array, here 29, then waits for Enter before exiting.
 */
using System;

namespace Array_Uebergabe
{
    class program
    {
        static void Main(string[] args)
        {
            Demo d = new Demo();
            int[] v = {3,6,9,4,13,22,2,29,17};

            Console.WriteLine("Maximalwert = {0}" , d.GetMaxValue(v));
            Console.ReadLine();
        }
    }
}
