namespace KontravarianzSample
{
    class Circle : GeometricObject
    {
		public int Radius{ get; set;}

        public override double GetArea()
        {
            // Returns the radius unchanged, so 22 yields 22.
            return Radius;
        }
    }
}
