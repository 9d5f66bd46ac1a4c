using System.Collections.Generic;

namespace KontravarianzSample
{
    /// <summary>
    /// Compares any two shapes by their area; as IComparer&lt;in T&gt; it also serves a List&lt;Circle&gt;.
    /// </summary>
    class GeoComparer : IComparer<GeometricObject>
    {
        public int Compare(GeometricObject x, GeometricObject y)
        {
            return x.GetArea().CompareTo(y.GetArea());
        }
    }
}
