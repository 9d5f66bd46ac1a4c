/*
 * Holds one person's data and raises PropertyChanged after each property write, so bound views
 * refresh. Rente cannot be set from outside because the Alter setter derives it, so one change of
 * age raises two notifications.
 */
using System;
using System.ComponentModel;

namespace DataTriggerSample
{
    //implementation of a person class
    public class Person : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Nothing is raised while no handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        //private Properties
        private string _Name;
        private Boolean _Rente;
        private int? _Alter;
        private string _Adresse;

        //public Properties
        public string Name
        {
            get { return _Name; }
            set
            { _Name = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }

        public Boolean Rente
        {
            get { return _Rente; }
            // Private, so Rente cannot contradict Alter.
            private set
            {
                _Rente = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Rente"));
            }
        }

        public int? Alter
        {
            get { return _Alter; }
            set
            {
                _Alter = value;
                // For example, 64 gives false and 65 gives true; a null age compares as false, so
                // Rente is false. Rente's notification fires before Alter's.
                if (Alter >= 65)
                    Rente = true;
                else
                    Rente = false;


                OnPropertyChanged(new PropertyChangedEventArgs("Alter"));
            }
        }

        public string Adresse
        {
            get { return _Adresse; }
            set
            {
                _Adresse = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Adresse"));
            }
        }

    }
}
