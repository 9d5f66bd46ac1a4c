/*
 * Fills an ArrayList with four Demo objects, sorts it through Demo.CompareTo, and prints the
 * values in ascending order: 3, 35, 56, 72.
 */
using System;
using System.Collections;

namespace IComparableSample
{
    class Program
    {

        static void Main(string[] args)
        {
            var array = new Demo[] { new Demo { Value = 56 }, new Demo { Value = 72 }, new Demo { Value = 35 }, new Demo { Value = 3 } };
            var al = new ArrayList();

            al.AddRange(array);
            al.Sort();

            foreach (Demo d in al)
            {
                // IndexOf uses Equals, which Demo does not override, so it matches each instance
                // by reference.
                Console.WriteLine("Index: {0} / Wert: {1}", al.IndexOf(d), d.Value);
            }

            Console.ReadLine();



        }
    }
}
