using System;

namespace PartielleMethoden
{
    /// <summary>
    /// Name setting writes to the console, so every assignment produces output.
    /// </summary>
    public class Person
    {
        // Attribute
        string _NameFeld;
        int _Alter;

        
        // Eigenschaften
        string _Name
        {
            get { return _NameFeld; }
            set { _NameFeld = value; }
        }

        public int Alter
        {
            get { return _Alter; }
            set { _Alter = value; }
        }

        /// <summary>
        /// Setter Name
        /// - Hier wird die methode ChangingName(); getriggert 
        /// - Hier einfach den Namen tatsächlich ändern 
        /// - Mit der methode ChangedName(); den neuen Namen ausgeben 
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }

            set
            {
                // The old value is read before assignment, so on the first set it is null and the
                // message prints empty quotes.
                ChangingName(_Name);

                _Name = value;

                // Runs after the store, so the success message always follows the change; no check
                // is made that the value differs.
                ChangedName();
            }
        }

        // Konstruktor
        public Person()
        {

        }


        // Methoden
        private void ChangingName(string name)
        {
            // Ausgabe Konsole
            Console.WriteLine("Der alte Name '{0}' wird geändert.", name);
        }

        void ChangedName()
        {
            // Ausgabe Konsole
            Console.WriteLine("Name erfolgreich geändert.");
        }

    }
}
