/*
 * Holds a settable name and squares an integer into a string, through either an instance or a
 * static call.
 */
using System;

namespace ObjectDataProviderSample
{
internal class Person
{
    public string Name { get; set; }
    public Person(string name)
    {
        this.Name = name;
    }

    public string DoSomething(int value)
    {
        // Math.Pow works in double, so an input of 3 becomes 9.0, which prints as "9".
        return Math.Pow(value, 2).ToString();
    }

    public static string DoSomething2(int value)
    {
         return Math.Pow(value, 2).ToString();
    }
}
}
