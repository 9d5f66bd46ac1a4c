/*
 * Orders Person objects by Name, with the same null and type checks as the city sorter.
 */
using System;
using System.Collections;

namespace IComparerSample
{
	class NameComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			if (x == null && y == null) {
				return 0;
			}
			if (x == null) {
				return -1;
			}
			if (y == null) {
				return 1;
			}

			if (x.GetType() != y.GetType())
				throw new ArgumentException("Ungültiger Vergleich");

			// This uses culture-aware order, so Arnhold comes before Graubär and Graubär before
			// Meier.
			return ((Person)x).Name.CompareTo(((Person)y).Name);
		}
	}
}
