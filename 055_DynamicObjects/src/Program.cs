/*
 * Writes and prints four members of a dynamic Person, whose undeclared members are stored in its
 * dictionary.
 */
using System;

namespace DynamicObjects
{
    class Program
    {
        static void Main(string[] args)
        {
            dynamic person = new Person();

            person.Name = "Peter";
            person.Alter = 12;
            // Person declares no Ort, so TrySetMember stores it by name.
            person.Ort = "Bonn";
            person.Telefon = 181812345;

            Console.WriteLine("{0}, {1}, {2}, {3}", person.Name, person.Alter, person.Ort, person.Telefon);
            Console.ReadLine();
        }
    }
}
