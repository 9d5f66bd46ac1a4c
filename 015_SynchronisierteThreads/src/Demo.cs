/*
 * Threads sharing one Demo print the counter from 1 to 100 between them, each locking the instance
 * while it increments, prints and sleeps.
 */
namespace SynchronisierteThreads
{
    class Demo
    {
        private int value; // Feldvariable, kann das ganze Klasse 

        public void Worker()
        {
            while (true)
            {
                System.Threading.Monitor.Enter(this);
                value++;
                if (value > 100)
                {
                    // Released before returning, otherwise the other thread would wait in Enter
                    // forever.
                    System.Threading.Monitor.Exit(this);
                    return;
                }
                System.Console.WriteLine("Zahl = {0,5} Thread = {1,3}", value, System.Threading.Thread.CurrentThread.GetHashCode().ToString());
                System.Threading.Thread.Sleep(5);
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
