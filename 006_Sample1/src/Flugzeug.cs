/*
 * Adds a wingspan value to the base class.
 */
using System;

namespace Sample1 {
	class Flugzeug : Luftfahrzeug{
		private double spannweite;

		/// <summary>
		/// Hidden, not overridden: calls through a Luftfahrzeug reference print the base text.
		/// </summary>
		public new void Starten() {
			Console.WriteLine("Das Flugzeug startet.");
		}

		public double Spannweite {
			get {
				return spannweite;
			}
			set {
				spannweite = value;
			}
		}

	}
}
