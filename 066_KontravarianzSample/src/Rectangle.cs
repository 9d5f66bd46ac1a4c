/*
 * A rectangle shape whose area is the integer product of length and width, returned as a double.
 */
namespace KontravarianzSample
{
    class Rectangle : GeometricObject
    {
		public int Length{ get; set;}
		public int Width{ get; set;}

        public override double GetArea()
        {
            return Length*Width;
        }
    }
}
