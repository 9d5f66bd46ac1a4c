// Zugriff auf IEnumerable

using System.Collections;
namespace YieldSample
{
    // Einfache Klasse, die IEnumerable implementiert
    // Enthält ein Array mit den Monatsnamen
    public class Months : IEnumerable
    {
        /// <summary>
        /// Twelve entries in calendar order; the output order and count follow this array directly.
        /// </summary>
        private string[] month =
        {
            "Januar", "Februar", "März", "April", "Mai",
            "Juni", "Juli", "August", "September", "Oktober",
            "November", "Dezember"
        };

        // GetEnumerator implementieren
        public IEnumerator GetEnumerator()
        {
            // Foreach-Schleife über das Monatsarray

            foreach (string m in month)

            // Yield return-Statement liefert jedes Element
            // der Ergebnismenge des Iterators separat zurück

            // Hiermit lässt man die Iteration über die
            // Monatsnamen am aufrufenden Ort anstossen
                yield return m;


            // yield break-Anweisung sagt dem Compiler, dass die
            // Methode angehalten werden soll

            yield break;
        }
    }
}
