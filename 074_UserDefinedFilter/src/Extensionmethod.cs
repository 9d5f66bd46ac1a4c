/*
 * Filters any sequence eagerly: the predicate runs once per element, in order, and elements that
 * pass are copied into a new list.
 */
using System;
using System.Collections.Generic;

namespace UserDefinedFilter
{
    static class Extensionmethod
    {
        public static IEnumerable<T> Where<T>(this IEnumerable<T> liste, Func<T,bool> filter)
        {
            // Results are gathered at once, so later changes to the source do not alter the
            // returned list.
            var neueListe = new List<T>();
            foreach (var element in liste)
            {
                if (filter(element))
                {
                    neueListe.Add(element);
                }
            }
            return neueListe;
        }
    }
}
