/*
 * Fills the window's list box with a fixed set of twelve Person entries as the window is built,
 * then selects the first entry and gives the list box keyboard focus. GetPersons builds the
 * collection, and the constructor hands it straight to ItemsSource.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace ListBoxWithDataTemplate
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private ObservableCollection<Person> liste = new ObservableCollection<Person>();

        public MainWindow()
        {
            // This must run first because listBox1 is created from the XAML markup and is null
            // until then.
            InitializeComponent();
            listBox1.ItemsSource = GetPersons();
            // This comes after ItemsSource is assigned, so index 0 refers to the first person
            // added, Schulze.
            listBox1.SelectedIndex = 0;
            // Focus lets the arrow keys move the selection right away, with no click needed.
            listBox1.Focus();
        }

        /// <summary>
        /// Each call returns a new collection. Later Add or Remove calls on the bound instance show
        /// up in the list box without ItemsSource being reset.
        /// </summary>
        private ObservableCollection<Person> GetPersons()
        {
            ObservableCollection<Person> liste = new ObservableCollection<Person>();
            liste.Add(new Person { Name = "Schulze", Alter = 56, Adresse = "Bremen" });
            liste.Add(new Person { Name = "Schmidt", Alter = 21, Adresse = "Kiel" });
            liste.Add(new Person { Name = "Meier", Alter = 30, Adresse = "Bonn" });
            liste.Add(new Person { Name = "Schneider", Alter = 29, Adresse = "Ulm" });
            liste.Add(new Person { Name = "Müller", Alter = 26, Adresse = "Köln" });
            liste.Add(new Person { Name = "Fischer", Alter = 68, Adresse = "Bremen" });
            liste.Add(new Person { Name = "Klein", Alter = 73, Adresse = "Hamburg" });
            liste.Add(new Person { Name = "Miller", Alter = 64, Adresse = "Köln" });
            liste.Add(new Person { Name = "Abel", Alter = 77, Adresse = "Aachen" });
            liste.Add(new Person { Name = "Smith", Alter = 46, Adresse = "Berlin" });
            liste.Add(new Person { Name = "de Jong", Alter = 31, Adresse = "Essen" });
            liste.Add(new Person { Name = "Mayer", Alter = 31, Adresse = "Hannover" });
            return liste;
        }
    }
}
