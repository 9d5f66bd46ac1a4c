/*
 * Wraps an integer so that non-generic sorting can order instances by it, putting null before
 * every instance and rejecting other types.
 */
using System;

namespace IComparableSample
{
    public class Demo : IComparable
    {
        private int zahl;
        public int Value { get => zahl; set => zahl = value; }

        public int CompareTo(object obj)
        {
            if(obj == null)
            {
                return 1;
            }
            // A non-Demo object makes `as` return null, which leads to the exception.
            Demo dobj = obj as Demo;
            if(dobj != null)
            {
                return Value.CompareTo(dobj.Value);
            }
            else
            {
                throw new ArgumentException("Object ist nicht vom Typ Demo");
            }
        }
    }
}
