/*
 * Models a circle whose area is pi times the squared integer radius; radius 77 gives about
 * 18626.5.
 */
using System;

namespace KovarianzSample
{
    class Circle : GeometricObject
    {
        public int Radius
        {
            get;
            set;
        }

        public override double GetArea()
        {
            return Math.PI * Math.Pow(Radius, 2);     //A = PI * r^2
        }
    }
}
