using System;
using System.Diagnostics;
using System.Text;

namespace StringBuilder_Leistungstest
{
    class Program
    {
        static void Main(string[] args)
        {
            //Erstellen eines Objekts von Stopwatch
            Stopwatch Stoppuhr = new Stopwatch();

            //Erstellen eines Stringbuilder Objektes
            StringBuilder s = new StringBuilder();

            // Only the append loop is timed; creating the builder and printing stay outside the
            // measurement.
            Stoppuhr.Start(); //Starten

            for (int i = 0; i < 50000; i++)
            {
                // Append returns the same builder, so reassigning s changes nothing; the loop adds
                // exactly 50000 characters.
                s = s.Append("x");
            }

            Stoppuhr.Stop(); //Stoppen

            //Ausgabe mit der Zeit in Millisekunden
            Console.WriteLine("Zeit: {0}", Stoppuhr.ElapsedMilliseconds);

            // Prints 50000, one character per iteration.
            System.Console.WriteLine(s.Length); //Länge des Strings

            //Kapazität des StringBuilder Objektes (Erhöht sich automatisch, wenn die max Kapazität erreicht wird)
            System.Console.WriteLine(s.Capacity); //Kapazität 
            Console.ReadLine();
        }
    }
}
