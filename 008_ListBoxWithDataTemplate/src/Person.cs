/*
 * Holds one person's name, age and address, and raises PropertyChanged after each setter stores
 * its value, so bound controls refresh. The event fires on every assignment, even when the new
 * value equals the old one.
 */
using System.ComponentModel;

namespace ListBoxWithDataTemplate
{
    public class Person : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check skips raising the event when no handler is attached. Because the method
        /// is virtual, a subclass can intercept every notification.
        /// </summary>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }

        /// <summary>
        /// The age is nullable so it can be left unset, and a binding then receives null instead of
        /// 0.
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

        private string	_Adresse;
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
