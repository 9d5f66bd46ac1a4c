/*
 * Reads an element count, fills an array with each index's square, and prints each element.
 */
using System;

namespace ArrayInitialisierung
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.Write("Geben Sie die Anzahl der Elemente ein: ");
            // Non-numeric input throws; a negative count makes the allocation throw.
            int myInt = Convert.ToInt32(Console.ReadLine());
            int[] myArr;
            myArr = new int[myInt];
            for (int i = 0; i < myInt; i++)
            {
                // A count of 4 gives 0, 1, 4, 9.
                myArr[i] = i * i;
                Console.WriteLine("myArr[{0}] = {1}", i, myArr[i]);
            }
                Console.ReadLine();
        }
    }
}
