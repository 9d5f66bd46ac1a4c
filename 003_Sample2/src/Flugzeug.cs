/*
 * Aircraft with a settable wingspan whose start prints a fixed console message.
 */
using System;

namespace Sample2
{
    class Flugzeug : Luftfahrzeug
    {
        private double spannweite;
        public double Spannweite
        {
            get { return this.spannweite; }
            set { spannweite = value; }
        }

        public override void Starten()
        {
            Console.WriteLine("Das Flugzeug startet.");
        }
    }
}
