/*
 * Holds three read-write properties, Name, Alter and Wohnort, each a plain get/set over its own
 * private field with no validation.
 */
namespace ListViewSample
{
    class Person
    {
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private int alter;
        public int Alter
        {
            get { return alter; }
            set { alter = value; }
        }
        private string wohnort;
        public string Wohnort
        {
            get { return wohnort; }
            set { wohnort = value; }
        }
    }

}
