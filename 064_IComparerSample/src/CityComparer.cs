/*
 * Compares two Person objects by City for ArrayList.Sort, and puts a null before any non-null
 * object.
 */
using System;
using System.Collections;

namespace IComparerSample
{
    //City-Sorter nach Wohnorten
    class CityComparer : IComparer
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

            // This uses current-culture string order, so Aachen comes before Berlin and Berlin
            // before Köln.
            return ((Person)x).City.CompareTo(((Person)y).City);
        }
    }
}
