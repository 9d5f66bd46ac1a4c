/*
 * Helicopter with a settable rotor value whose start prints its own fixed console message.
 */
using System;

namespace Sample2
{
    class Hubschrauber : Luftfahrzeug
    {
        double rotor;
        public double Rotor
        {
            get { return this.rotor; }
            set { rotor = value; }
        }

        public override void Starten()
        {
            Console.WriteLine("Der Hubschrauber startet.");
        }
    }
}
