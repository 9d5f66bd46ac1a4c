/*
 * A circle shape with an integer radius.
 */
namespace KontravarianzSample
{
    class Circle : GeometricObject
    {
		public int Radius{ get; set;}

        public override double GetArea()
        {
            // Radius 22 gives pi * 484, about 1520.53.
            return System.Math.PI * System.Math.Pow(Radius, 2);     //A = PI * r^2
        }
    }
}
