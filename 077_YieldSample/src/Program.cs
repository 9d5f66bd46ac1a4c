using System;

// Die IEnumerable-Schnittstelle liegt im Mscorlib.dll-
// Assembly und ist in System.Collections angesiedelt

using System.Collections;

// Reguläre C#-Klasse

namespace YieldSample
{
    /// <summary>
    /// Walks the Months enumerator by hand, doing the same steps a foreach loop would generate,
    /// then waits for Enter.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // Instanziierung, danach Zugriff auf GetEnumerator

            Months month = new Months();

            // Die Foreach-Schleife führt IDisposable als Zwischenklasse
            // zur Ressourcenfreigabe ein

            IEnumerator enumerator = month.GetEnumerator();
            // The try/finally guarantees the enumerator is released even if MoveNext, the cast or
            // WriteLine throws.
            try
            {
                // Des enumerator.MoveNext ist die Zwischenklassenmethode, die jeden
                // einzelnen Punkt des Yield-Statements enthält, und die Methode
                // bei der Ausgabe abarbeitet

                while (enumerator.MoveNext())
                {
                    // enumerator.Current enthält die Zeichenfolge, die zurückgeliefert
                    // werden sollen und die die Yield-Methode zurückgegeben

                    string m = (string)enumerator.Current;

                    // Ausgabe der Monatsnamen

                    Console.WriteLine(m);
                }
            }

            // Um die Ressourcen im Falle einer Exception freizugeben, muss
            // des enumerator.Dispose aufgerufen werden.

            finally
            {
                // The non-generic IEnumerator does not extend IDisposable, so the cast is checked
                // at runtime; the iterator object behind it does implement it.
                IDisposable disp = enumerator as IDisposable;
                // A null result means the enumerator has nothing to release, so Dispose is
                // skipped.
                if (disp != null)
                    disp.Dispose();
            }

            // Tastatureingabe

            Console.ReadLine();
        }
    }
}
