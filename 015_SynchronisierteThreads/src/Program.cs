/*
 * Runs Worker on two threads over one Demo instance, so both share its counter, then waits for a
 * line of input.
 */
using System;

namespace SynchronisierteThreads
{
    class Program
    {
        static void Main(string[] args)

        {
            Demo demo = new Demo();

            System.Threading.Thread t1 = new System.Threading.Thread(demo.Worker);
            System.Threading.Thread t2 = new System.Threading.Thread(demo.Worker);
            t1.Start();
            t2.Start();
            Console.ReadLine();

        }
    }
}
