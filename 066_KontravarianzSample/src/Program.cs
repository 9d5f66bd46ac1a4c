/*
 * Builds four circles, sorts them with a GeoComparer and prints each area.
 */
using System;
using System.Collections.Generic;

namespace KontravarianzSample
{
    class Program
    {
        static void Main(string[] args)
        {
            List<Circle> circles = new List<Circle>
            {
                new Circle() { Radius = 88},
                new Circle() { Radius = 22},
                new Circle() { Radius =42},
                new Circle() { Radius = 76}
            };

            // Sorts the list in place, and the comparer decides the order.
            circles.Sort(new GeoComparer());

            foreach (GeometricObject geometricObject in circles)
            {
                // GetArea runs Circle's override even through the base-class variable.
                Console.WriteLine(geometricObject.GetArea());
            }

            Console.ReadLine();

        }
    }
}
