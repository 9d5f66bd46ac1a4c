/*
 * Builds a list of circles and a list of rectangles and passes each to one method typed for
 * IEnumerable<GeometricObject>, which prints every area through the overridden GetArea. This
 * compiles because IEnumerable<T> is covariant in T. The program then waits for Enter before
 * exiting.
 */
using System;
using System.Collections.Generic;

namespace KovarianzSample
{
    class Program
    {
        static void Main(string[] args)
        {
            List<Circle> circles = new List<Circle>()
            {
                new Circle()
                {
                    Radius = 77
                },
                new Circle()
                {
                    Radius = 23
                }
            };

            List<Rectangle> rectangles = new List<Rectangle>()
            {
                new Rectangle()
                {
                    Length = 120,
                    Width = 10
                },
                new Rectangle()
                {
                    Length = 80,
                    Width = 20
                }
            };

            DoSomething(circles); //Cirlce's are Geometric Objects and are thus accepted
            DoSomething(rectangles); //Rectangles are Geometric Objects as well and are thus also accepted

            Console.ReadLine();
        }

        /// <summary>
        /// List&lt;Circle&gt; and List&lt;Rectangle&gt; are accepted here only because
        /// IEnumerable&lt;out T&gt; is covariant; a List&lt;GeometricObject&gt; parameter would
        /// reject them, since List&lt;T&gt; is invariant.
        /// </summary>
        private static void DoSomething(IEnumerable<GeometricObject> param)
        {
            foreach (GeometricObject g in param)
            {
                Console.WriteLine(g.GetArea());
            }
        }
    }
}
