/*
 * Combines two console-writing methods into one multicast delegate and invokes it, printing both
 * messages.
 */
namespace MulticastDelegateSample1
{
    public delegate void MyDelegate();

    class Program
    {
        static void Main(string[] args)
        {
            MyDelegate d = DoSomething;
            d += DoSomethingMore;
            // Runs both targets in the order they were added: DoSomething, then DoSomethingMore.
            d();
            System.Console.ReadLine();
        }

        public static void DoSomething()
        {
            System.Console.WriteLine("In der Methode 'DoSomething'");
        }

        public static void DoSomethingMore()
        {
            System.Console.WriteLine("In der Methode 'DoSomethingMore'");
        }
    }
}
