/*
 * Holds one person's name, age and address and raises PropertyChanged with the property's name on
 * every set, so bound controls refresh. The age is nullable so that a person can exist without
 * one.
 */
using System.ComponentModel;

namespace ObservableCollectionSample
{
    public class Person : INotifyPropertyChanged 
    {
        #region enentdeclaration
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null check keeps a set from throwing when no handler is registered.
        /// </summary>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e) 
        {
            // werden Ereignisbehandlungsroutinen registriert
            if (PropertyChanged != null)
            {
                // Ereignisbehandlungsroutinen aufrufen
                PropertyChanged(this, e);
            }
        }
        #endregion

        #region Properties
        private string _Name;

        public string Name
        {
            get { return _Name; }
            set 
            {
                _Name = value;
                // Raised on every set, even when the value does not change.
                OnPropertyChanged(new PropertyChangedEventArgs("Name")); 
            }
        }

        /// <summary>
        /// Null means no age was given; saving with an empty age box leaves it null.
        /// </summary>
        private int? _Alter;

        public int? Alter
        {
            get { return _Alter; }
            set 
            {
                _Alter = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Alter"));
            }
        }

        private string _Adresse;

        public string Adresse
        {
            get { return _Adresse; }
            set
            {
                _Adresse = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Adresse")); 
            }
        }
        #endregion

    }
}
