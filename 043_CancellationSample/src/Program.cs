/*
 * Starts a looping task, cancels its token at once, and prints the cancellation message that
 * waiting on the task raises.
 */
using System;
using System.Threading.Tasks;
using System.Threading;

namespace CancellationSample
{
  class Program
  {
    static void Main(string[] args)
    {
      CancellationTokenSource cs = new CancellationTokenSource();
      CancellationToken ct = cs.Token;

      // Given the token, the task ends canceled without running if Cancel comes before it starts.
      Task t = Task.Factory.StartNew(() =>
      {
        Thread.Sleep(1000);

        while (true)
        {
          if (ct.IsCancellationRequested)
          {
            // Throwing with this token marks the task canceled, not faulted.
            ct.ThrowIfCancellationRequested();
          }
        }
      }, cs.Token);

      cs.Cancel();
      Console.WriteLine("Abbruch der parallelen Operation ...");

      try
      {
        t.Wait();
      }
      catch(AggregateException exc)
      {
        Console.WriteLine("In catch: " + exc.InnerException.Message);
      }

      Console.ReadLine();
    }
  }
}
