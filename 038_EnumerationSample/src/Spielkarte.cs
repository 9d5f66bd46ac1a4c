/*
 * Defines four card suits with explicit values 9 through 12.
 */
namespace EnumerationSample
{
    public enum Spielkarte
    {
        Karo = 9,
        Herz = 10,
        Pik = 11,
        Kreuz = 12
    }
}
