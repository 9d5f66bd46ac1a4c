/*
 * Base class holding manufacturer and build year behind plain properties.
 */
using System;

namespace Sample1 {
	class Luftfahrzeug {
		private string hersteller;
		private int baujahr;

		/// <summary>
		/// Non-virtual, so the variable's declared type picks which message prints.
		/// </summary>
		public void Starten() {
			Console.WriteLine("Das Luftfahrzeug startet.");
		}
		public string Hersteller {
			get {
				return hersteller;
			}
			set {
				hersteller = value;
			}
		}
		public int Baujahr {
			get {
				return baujahr;
			}
			set {
				baujahr = value;
			}
		}
	}
}
