/*
 * Creates one Flugzeug and one Hubschrauber and starts each, so each prints its own start line to
 * the console. The two subclasses replace the base Starten differently: Flugzeug hides it with
 * new, while Hubschrauber overrides the virtual method. As a result, only the Hubschrauber line
 * survives a call made through a Luftfahrzeug reference.
 */
using System;

namespace Sample3
{
    class Program
    {
        static void Main(string[] args)
        {
            // Since airbus is declared as Flugzeug, the compiler binds to the hiding Starten;
            // declared as Luftfahrzeug, it would print the base line instead.
            Flugzeug airbus = new Flugzeug();
            airbus.Starten();

            Hubschrauber heli = new Hubschrauber();
            heli.Starten();

            // Blocks until a line of input arrives, keeping the output visible before Main
            // returns.
            Console.ReadLine();
        }
    }

    class Luftfahrzeug
    {
        private string hersteller;
        private int baujahr;

        public string Hersteller
        {
            get 
            {
                return hersteller; 
            }

            set 
            {
                hersteller = value; 
            }
        }

        public int Baujahr
        {
            get 
            { 
                return baujahr; 
            }

            set 
            { 
                baujahr = value; 
            }
        }

        /// <summary>
        /// Being virtual, the runtime type of the object picks which override runs.
        /// </summary>
        public virtual void Starten()
        {
            Console.WriteLine("Das Luftfahrzeug startet.");
        }
    }

    class Flugzeug : Luftfahrzeug
    {
        private double spannweite;

        public double Spannweite
        {
            get 
            { 
                return spannweite; 
            }

            set 
            { 
                spannweite = value; 
            }
        }

        /// <summary>
        /// Hides the base method without overriding it, so calls through a Luftfahrzeug reference
        /// still run the base Starten.
        /// </summary>
        public new void Starten()
        {
            Console.WriteLine("Das Flugzeug startet.");
        }
    }

    class Hubschrauber : Luftfahrzeug
    {
        private double rotor;

        public double Rotor
        {
            get 
            { 
                return rotor; 
            }

            set 
            { 
                rotor = value; 
            }
        }

        /// <summary>
        /// Replaces the base method for every call, whatever the declared type of the reference.
        /// </summary>
        public override void Starten()
        {
            Console.WriteLine("Der Hubschrauber startet.");
        }
    }
}
