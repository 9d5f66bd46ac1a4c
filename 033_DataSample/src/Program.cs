/*
 * Throws an exception carrying key/value entries in its Data dictionary, then catches it in Main
 * and prints its message and those entries before waiting for input.
 */
using System;

namespace DataSample
{
  class Program
  {
    static void Main(string[] args)
    {
      try
      {
        DoSomething();
      }
      catch (Exception exc)
      {
        Console.WriteLine("Message: {0}", exc.Message);
        // The lookup keys must match the ones added in DoSomething.
        Console.WriteLine("{0} {1}", exc.Data["Info"], exc.Data["Date"]);
      }

      Console.ReadLine();
    }

    static void DoSomething()
    {
      var myException = new Exception();

      myException.Data.Add("Info", "Datum/Zeit:");
      // Adding a key that already exists would throw ArgumentException.
      myException.Data.Add("Date", DateTime.Now);

      throw myException;
    }
  }
}
