/*
 * Decides whether a person belongs in a filtered view by comparing that person's city with a city
 * fixed when the filter is created.
 */
namespace CollectionDynamicFilterSample
{
    internal class FilterPersonByCity
    {
        string ort;
        public string Ort
        {
            get
            {
                return this.ort;
            }
            set
            {
                this.ort = value;
            }
        }
        public FilterPersonByCity(string city)
        {
            this.Ort = city;
        }
        
        public bool FilterPersons(object item)
        {
            Person p = (Person)item;
            // Items that are not a Person throw InvalidCastException. String == is ordinal and
            // case-sensitive, so "essen" matches no one.
            return (p.Ort == this.Ort);
        }
    }
}
