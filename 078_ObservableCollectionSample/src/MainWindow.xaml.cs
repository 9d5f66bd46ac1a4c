/*
 * A WPF window shows a list of people from one ObservableCollection, so adds and deletes appear in
 * the list box at once. Add empties and unbinds the three text boxes for a new entry. Save builds
 * a Person from them, appends it and restores the bindings. Cancel restores the bindings without
 * adding anything. The handlers toggle the buttons so that Save and Cancel are enabled only while
 * an entry is open, and Add and Delete only while none is.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ObservableCollectionSample
{
    public partial class MainWindow
    {
        /// <summary>
        /// The one collection shared by GetPersons, save and delete; as ItemsSource, its change
        /// notifications keep the list box current.
        /// </summary>
        private ObservableCollection<Person> liste = new ObservableCollection<Person>();

        public MainWindow()
        {
            InitializeComponent();
            // GetPersons fills the field and returns it, so the list box shows the very collection
            // the handlers later change.
            listBox1.ItemsSource = GetPersons();
            listBox1.DisplayMemberPath = "Name";
            listBox1.SelectedIndex = 0;
            listBox1.Focus();
        }

        /// <summary>
        /// Appends to the field rather than building a new collection, so a second call would list
        /// the twelve people twice.
        /// </summary>
        private ObservableCollection<Person> GetPersons()
        {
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

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            txtName.Text = "";
            txtAddress.Text = "";
            txtAge.Text = "";
            txtName.Focus();
            btnAdd.IsEnabled = false;
            btnCancel.IsEnabled = true;
            btnSave.IsEnabled = true;
            btnDelete.IsEnabled = false;
            // TextBoxen-Binding löschen
            BindingOperations.ClearBinding(txtName, TextBox.TextProperty);
            BindingOperations.ClearBinding(txtAddress, TextBox.TextProperty);
            BindingOperations.ClearBinding(txtAge, TextBox.TextProperty);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Name and address are taken as typed and may be empty.
            Person person = new Person {Name = txtName.Text, Adresse = txtAddress.Text};
            
            // An empty box leaves Alter null; text that is no whole number is refused, and the
            // entry stays open for correction.
            if (txtAge.Text!="")
            {
                try
                {
                    // For example, "56" gives 56, while "12.5" or "abc" throws, which the catch
                    // below reports.
                    person.Alter = txtAge.Text.To<int>();
                }
                catch (Exception)
                {
                    MessageBox.Show("Bitte geben Sie als Alter eine ganze Zahl ein.");
                    return;
                }
            }

            // Adding raises CollectionChanged, so the new person appears at the end of the list
            // box.
            liste.Add(person);

            btnAdd.IsEnabled = true;
            btnCancel.IsEnabled = false;
            btnSave.IsEnabled = false;
            btnDelete.IsEnabled = true;
            // Reconnects the boxes, which btnAdd_Click had unbound.
            SetBinding();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            SetBinding();
            btnAdd.IsEnabled = true;
            btnDelete.IsEnabled = true;
            btnCancel.IsEnabled = false;
            btnSave.IsEnabled = false;
            // Moves the selection back to the first person after a cancelled entry.
            listBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// The bindings give only paths and no source, so they resolve against the text boxes' data
        /// context; TextBox.Text binds two-way by default, so edits flow back into the Person.
        /// </summary>
        private void SetBinding()
        {
            // Bidning für die TextBox txtName
            Binding binding = new Binding("Name");
            txtName.SetBinding(TextBox.TextProperty, binding);

            // Bidning für die TextBox txtAddress
            binding = new Binding("Adresse");
            txtAddress.SetBinding(TextBox.TextProperty, binding);

            // Bidning für die TextBox txtAge
            binding = new Binding("Alter");
            txtAge.SetBinding(TextBox.TextProperty, binding);
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, which the check below turns away.
            int indexDel = listBox1.SelectedIndex;
            if (indexDel < 0)
            {
                return;
            }
            liste.RemoveAt(indexDel);
            // With the list empty Delete is disabled; otherwise the first entry is selected so the
            // next deletion has a target, e.g. deleting index 3 of 12 leaves 11 and selects index
            // 0.
            if (liste.Count == 0)
            {
                btnDelete.IsEnabled = false;
            }
            else
            {
                listBox1.SelectedIndex = 0;
            }
        }
    }
}
