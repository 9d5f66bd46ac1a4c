/*
 * Plain data holder whose Name and City the two comparers sort by.
 */
namespace IComparerSample {
    class Person {
        public string Name { get; set; }
        public string City { get; set; }
    }
}
