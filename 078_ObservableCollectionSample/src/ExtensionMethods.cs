/*
 * Converts text to type T via Convert.ChangeType; unparsable text throws.
 */
using System;

namespace ObservableCollectionSample
{
    internal static class ExtensionMethods
    {
        public static T To<T>(this string text)
        {
            return (T)Convert.ChangeType(text, typeof(T));
        }
    }
}
