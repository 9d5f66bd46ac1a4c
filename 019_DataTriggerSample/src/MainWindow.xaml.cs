/*
 * Shows a fixed list of people in a list box, with buttons that add, re-age and remove entries.
 * The list box is bound to the very collection the handlers change, so each Add or Remove shows up
 * without rebinding.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace DataTriggerSample
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Shared by GetPersons and all three click handlers; it must stay the instance given to
        /// ItemsSource, or later changes will not reach the list box.
        /// </summary>
        ObservableCollection<Person> liste = new ObservableCollection<Person>();
        public MainWindow()
        {
            InitializeComponent();
            // GetPersons fills the field and returns it, so it should run only once; a second call
            // would add the twelve people again.
            listBox1.ItemsSource = GetPersons();
            // Selecting the first entry gives the edit and delete buttons a target right after
            // start-up.
            listBox1.SelectedIndex = 0;
            listBox1.Focus();
        }

        //collection of persons
        private ObservableCollection<Person> GetPersons()
        {
            liste.Add(new Person() { Name = "Schulze", Alter = 56, Adresse = "Bremen" });
            liste.Add(new Person() { Name = "Schmidt", Alter = 21, Adresse = "Kiel" });
            liste.Add(new Person() { Name = "Meier", Alter = 30, Adresse = "Bonn" });
            liste.Add(new Person() { Name = "Schneider", Alter = 29, Adresse = "Ulm" });
            liste.Add(new Person() { Name = "Müller", Alter = 26, Adresse = "Köln" });
            liste.Add(new Person() { Name = "Fischer", Alter = 68, Adresse = "Bremen" });
            liste.Add(new Person() { Name = "Klein", Alter = 73, Adresse = "Hamburg" });
            liste.Add(new Person() { Name = "Miller", Alter = 64, Adresse = "Köln" });
            liste.Add(new Person() { Name = "Abel", Alter = 77, Adresse = "Aachen" });
            liste.Add(new Person() { Name = "Smith", Alter = 46, Adresse = "Berlin" });
            liste.Add(new Person() { Name = "de Jong", Alter = 31, Adresse = "Essen" });
            liste.Add(new Person() { Name = "Mayer", Alter = 31, Adresse = "Hannover" });
            return liste;
        }

        //click handler: add one person
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // Each click adds another identical entry, since nothing checks for duplicates.
            liste.Add(new Person() { Name = "Walter", Alter = 74, Adresse = "München" });
        }

        //click handler: edit an person
        private void btnEditAge_Click(object sender, RoutedEventArgs e)
        {
            // 'as' yields null when nothing is selected, and the check skips that case; 69 is at
            // least 65, so the setter also turns Rente on.
            Person selected = listBox1.SelectedItem as Person;
            if (selected != null)
                selected.Alter = 69;
        }

        //click handler: delete an person
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            // With no selection the cast gives null, and Remove then returns false and leaves the
            // list unchanged.
            liste.Remove((Person)listBox1.SelectedItem);
        }


    }
}
