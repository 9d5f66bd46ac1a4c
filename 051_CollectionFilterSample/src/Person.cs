/*
 * Plain data holder for one entry that the main window lists and filters.
 */
namespace CollectionFilterSample
{
    class Person
    {
        public string Name { get; set; }
        public int Alter { get; set; }
        public string Ort { get; set; }
    }
}
