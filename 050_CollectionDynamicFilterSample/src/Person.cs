/*
 * Holds one person's name, age and city. Instances come from MainWindow's list, and the city
 * filter matches on the city.
 */
namespace CollectionDynamicFilterSample
{
    internal class Person
    {
        string name;
        int alter;
        string ort;
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
        public int Alter
        {
            get
            {
                return this.alter;
            }
            set
            {
                this.alter = value;
            }
        }
        /// <summary>
        /// Read by FilterPersonByCity.FilterPersons, which compares it exactly against the typed
        /// city.
        /// </summary>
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
    }
}
