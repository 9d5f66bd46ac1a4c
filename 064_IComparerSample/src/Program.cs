/*
 * Builds an ArrayList of three people and sorts it in place, first by city and then by name, using
 * the two IComparer classes. It prints each order, then waits for Enter.
 */
using System;
using System.Collections;

namespace IComparerSample
{
    class Program
    {
        static void Main(string[] args)
        {
            ArrayList persons = new ArrayList();
            Person p1, p2, p3;

            //Liste mit Personen erstellen
            p1 = new Person() { Name = "Meier", City = "Berlin" };
            persons.Add(p1);
            p2 = new Person() { Name = "Arnhold", City = "Köln" };
            persons.Add(p2);
            p3 = new Person() { Name = "Graubär", City = "Aachen" };
            persons.Add(p3);

            //Nach Wohnort sortieren und Liste ausgeben
            persons.Sort(new CityComparer());
            Console.WriteLine("Liste nach Wohnorten sortiert");
            ShowSortedList(persons);

            //Nach Namen sortieren und Liste ausgeben
            persons.Sort(new NameComparer());
            // Sort rearranges the same list in place, so this output replaces the city order
            // printed above.
            Console.WriteLine("Liste nach Namen sortiert");
            ShowSortedList(persons);

            Console.ReadLine();
        }

        //Ausgabe der Personenliste
        static void ShowSortedList(IList liste)
        {
            foreach (Person p in liste)
            {
                // {0,-12} left-aligns the name in 12 characters so that the Wohnort column lines
                // up.
                Console.Write("Name = {0,-12}", p.Name);
                Console.WriteLine("Wohnort = {0}", p.City);
            }

            Console.WriteLine();
        }
    }
}
