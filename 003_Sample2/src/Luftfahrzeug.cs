/*
 * Abstract base for aircraft that holds the manufacturer and build year, while every concrete
 * subclass must supply its own Starten behaviour.
 */
namespace Sample2
{
    abstract class Luftfahrzeug
    {
        string hersteller;
        public string Hersteller
        {
            get { return hersteller; }
            set { hersteller = value; }
        }

        private int baujahr;
        public int Baujahr
        {
            get { return this.baujahr; }
            set { baujahr = value; }
        }
        public abstract void Starten();

        /// <summary>
        /// Protected, so only subclasses can construct an instance.
        /// </summary>
        protected Luftfahrzeug()
        {
        }

    }
}
