/*
 * Fills the window's list view with a fixed set of seven Person records when the window is
 * constructed. CreatePersonList builds a new list on each call, and the constructor hands that
 * list to the list view as its items source.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ListViewSample
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            // Must run before the ItemsSource assignment, since lstView only exists once the XAML
            // has been loaded here.
            InitializeComponent();
            //
            // Eine Liste mit Person-Objekten erzeugen
            //
            lstView.ItemsSource = this.CreatePersonList();
        }
        //>>>>> Beginn Lösung
        private List<Person> CreatePersonList()
        {
            List<Person> liste = new List<Person>();
            liste.Add(new Person { Name = "Meier", Wohnort = "Bamberg", Alter = 35 });
            liste.Add(new Person { Name = "Kneib", Wohnort = "Celle", Alter = 16 });
            liste.Add(new Person { Name = "Schmidt", Wohnort = "Ulm", Alter = 71 });
            liste.Add(new Person { Name = "Celtic", Wohnort = "Bonn", Alter = 40 });
            liste.Add(new Person { Name = "Hue", Wohnort = "Bochum", Alter = 45 });
            liste.Add(new Person { Name = "Wolf", Wohnort = "Neuss", Alter = 56 });
            liste.Add(new Person { Name = "Fischer", Wohnort = "Hof", Alter = 65 });
            return liste;

        }
        //<<<<< Ende Lösung
    }
}
