using System;

namespace KovarianzSample
{
    /// <summary>
    /// Must stay a reference type; variance in IEnumerable&lt;T&gt; does not apply to value types.
    /// </summary>
    abstract class GeometricObject
    {
        //Calculate the Area of a Geometric-Object using its respective formula.
        public abstract double GetArea();
    }
}
