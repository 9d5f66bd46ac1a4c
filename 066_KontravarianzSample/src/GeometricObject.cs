/*
 * Abstract base for shapes, where each subclass supplies its own area calculation through GetArea.
 */
namespace KontravarianzSample
{
    abstract class GeometricObject
    {
        public abstract double GetArea();
    }
}
