/*
 * Adds a rotor value to the base class.
 */
using System;

namespace Sample1 {
	class Hubschrauber : Luftfahrzeug {
		private double rotor;

		/// <summary>
		/// Like Flugzeug, this hides Starten rather than overriding it.
		/// </summary>
		public new void Starten() {
			Console.WriteLine("Der Hubschrauber startet.");
		}

		public double Rotor {
			get {
				return rotor;
			}
			set {
				rotor = value;
			}
		}


	}
}
