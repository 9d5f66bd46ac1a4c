/*
 * Starts one of each subclass, then waits for Enter before exiting.
 */
using System;

namespace Sample1 {
	class Program {
		static void Main(string[] args) {
			Flugzeug f = new Flugzeug();
			f.Starten();
			Hubschrauber h = new Hubschrauber();
			h.Starten();
			Console.ReadLine();

		}
	}
}
