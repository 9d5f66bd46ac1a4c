/*
 * Two threads run at once on one Demo object: one writes dots with raised priority, the other
 * writes lines of text. Main then waits for Enter.
 */
using System;
using System.Threading;

namespace Threadpriorität
{
    class Program
    {
        private static void Main(string[] args)
        {
            Demo demo = new Demo();
            Thread t1 = new Thread(demo.Execution1);
            Thread t2 = new Thread(demo.Execution2);
            
            // The raised priority only hints to the scheduler, so how dots and lines interleave
            // can vary between runs.
            t1.Priority = ThreadPriority.AboveNormal; // setzen einer Priorität
            t1.Start();
            t2.Start();
            Console.ReadLine();
        }
    }
    class Demo 
    {
        public void Execution1() 
        {
            // The bound is inclusive, giving 501 dots.
            for (int i = 0; i <= 500; i++)
            {
                Console.Write(".");
            }
        }
        public void Execution2()
        {
            // Runs for 0 through 10, so the text is written eleven times.
            for (int i = 0; i <= 10; i++)
                Console.WriteLine("It's me,Thread2");
        }
    
}
}
