/*
 * Shows people in a WPF list box, keeping only those whose Ort is "Essen". The constructor fills
 * the list, builds the window, binds the list as the items source, then sets FilterPersons on the
 * default collection view, so hiding happens in the view while the list keeps all entries.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;

namespace CollectionFilterSample
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        List<Person> liste = new List<Person>();

        public MainWindow()
        {
            FillListe();

            InitializeComponent();

            lstPersons.ItemsSource = liste;

            // A List<T> source gets a ListCollectionView; any other view type makes the cast null.
            ListCollectionView lc = CollectionViewSource.GetDefaultView(lstPersons.ItemsSource) as ListCollectionView;

            lc.Filter = new Predicate<object>(FilterPersons);
        }

        public bool FilterPersons(object item)
        {
            Person p = (Person)item;

            // The comparison is exact and case-sensitive, so of the six entries only Schmidt and
            // Schneider pass.
            return p.Ort == "Essen";
        }

        private void FillListe()
        {
            liste.Add(new Person() { Name = "Müller", Alter = 43, Ort = "Duisburg" });
            liste.Add(new Person() { Name = "Meier", Alter = 43, Ort = "Bonn" });
            liste.Add(new Person() { Name = "Schmidt", Alter = 43, Ort = "Essen" });
            liste.Add(new Person() { Name = "Schulze", Alter = 43, Ort = "Köln" });
            liste.Add(new Person() { Name = "Schneider", Alter = 43, Ort = "Essen" });
            liste.Add(new Person() { Name = "mayer", Alter = 43, Ort = "Düsseldorf" });
        }
    }
}
