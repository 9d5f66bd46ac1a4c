/*
 * Models a rectangle whose area is the integer product of length and width; 120 by 10 gives 1200.
 */
namespace KovarianzSample
{
    class Rectangle : GeometricObject
    {
        public int Length
        {
            get;
            set;
        }

        public int Width
        {
            get;
            set;
        }

        public override double GetArea()
        {
            return Length * Width;      //A = L * W
        }
    }
}
