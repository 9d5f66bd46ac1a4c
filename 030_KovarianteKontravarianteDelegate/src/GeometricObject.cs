/*
 * Defines an empty base class with two empty subclasses for type relationships.
 */
namespace Kovariante_Kontravariante_Delegates
{
    class GeometricObject
    {

    }

    class Circle : GeometricObject
    {

    }

    class Rectangle : GeometricObject
    { 
    }
}
