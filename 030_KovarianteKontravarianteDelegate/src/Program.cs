/*
 * Main binds methods that take the base type to delegates with narrower types, without invoking
 * them.
 */
using System;

namespace Kovariante_Kontravariante_Delegates
{
    class Program
    {
        static void Main(string[] args)
        {
            // Kovarianz
            Func<Circle, Circle> f1 = DoSomething1;

            // Kontravarianz
            Action<Rectangle> f2 = DoSomething2; 

        }
        static Circle DoSomething1(GeometricObject obj) // Ein Kreis ist auch ein gemoetrisches Objekt
        {
            return new Circle();
        }
        static void DoSomething2(GeometricObject obj)
        {
        }


    }
}
