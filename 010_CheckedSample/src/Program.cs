/*
 * Reads a short from the console, narrows it to a byte under overflow checking, and prints it.
 */
using System;

namespace CheckedSample
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.Write("Geben Sie eine Zahl im Bereich von ");
            Console.Write($"0...{short.MaxValue} ein: ");
            short number1 = Convert.ToInt16(Console.ReadLine());
            // Values outside 0..255 throw OverflowException instead of wrapping, so 300 fails
            // rather than becoming 44.
            byte number2 = checked((byte)number1);
            Console.WriteLine(number2);
            Console.ReadLine();
        }
    }
}
