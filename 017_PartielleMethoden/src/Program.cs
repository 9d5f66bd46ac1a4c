using System;

namespace PartielleMethoden
{
    class Program
    {
        static void Main(string[] args)
        {

            // Variable c des Datentyps Person wird erzeugt
            Person c;  // (C ist ein Objekt vom Datentyp Person)

            // Objekt d wird erzeugt 
            // (im Speicher wir ein Platzhalter für für eine neue Person erzeugt, welche auf die Konstruktur Methode zugreift.)
            Person d = new Person();

            // der in d erzeugten Person wird hier der Wert Fischer zugewiesen.
            d.Name = "Fischer";
            d.Alter = 67;
            // c and d now refer to the same object, so changing c.Name also changes d.Name.
            c = d;

            // den Wert wird auf Müller geändert. Getter, Setter und MethodenTrigger werden aufgerufen
            c.Name = "Müller"; // (Hier wird der Setter der Eigenschaft Name aufgerufen und die Methodenliste durchgegangen (ChangingName(); und ChangedName();))
            // Prints "Müller", the value set through c on the shared object.
            Console.WriteLine(c.Name);

            // Keeps the console window open until Enter is pressed.
            Console.ReadLine();
        }
    }
}
