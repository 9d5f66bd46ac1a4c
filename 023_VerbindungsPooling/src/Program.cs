using System;
using System.Data.SqlClient;
using System.Threading;

namespace VerbindungsPooling
{
	/// <summary>
	/// Connection-Pooling ist standardmäßig aktiviert.
	/// Der Getter der Eigenschaft Pooling des ConnectionStringBuilders liefert in diesem Sinne true.
	/// Soll sie für eine Verbindung ausgeschaltet werden, so ist Pooling=False; im Connectionstring zu setzen.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			// ConnectionString mit Pooling=False um den Effekt des deaktivieren Pooling zu beobachten
			SqlConnection conn = new SqlConnection("Pooling=False;Data Source=.\\sqlexpress;Initial Catalog=Northwind;Integrated Security=true");

			for (int i = 0; i < 10; i++) {
				// With pooling off, each Open builds a new physical login and each Close ends it,
				// so all ten rounds pay the full connection cost.
				conn.Open();
				conn.Close();
				Thread.Sleep(100);
			}

			// Keeps the console open after the rounds finish.
			Console.ReadLine();
		}
	}
}
