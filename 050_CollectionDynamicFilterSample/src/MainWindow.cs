/*
 * Shows a fixed list of people in a list control and filters it by the city typed in a text box.
 * The click handler swaps the view's Filter predicate, and the view updates the list without the
 * underlying data changing.
 */
namespace CollectionDynamicFilterSample
{
    public partial class MainWindow : System.Windows.Window
    {
        System.Windows.Data.ListCollectionView view;
        System.Collections.Generic.List<Person> liste = new System.Collections.Generic.List<Person>();
        public MainWindow()
        {
            // Fills the list first, so the view obtained below already wraps all six people.
            this.FillListe();
            // lstPersons exists only after InitializeComponent has run, so ItemsSource must be set
            // after this call.
            this.InitializeComponent();
            this.lstPersons.ItemsSource = liste;
            // For a List<T> source, WPF's default view is a ListCollectionView. Filtering through
            // it leaves liste unchanged.
            view = System.Windows.Data.CollectionViewSource.GetDefaultView(lstPersons.ItemsSource) as System.Windows.Data.ListCollectionView;
        }
        
        private void FillListe()
        {
            this.liste.Add(new Person() { Name = "Müller", Alter = 43, Ort = "Duisburg" });
            this.liste.Add(new Person() { Name = "Meier", Alter = 43, Ort = "Bonn" });
            this.liste.Add(new Person() { Name = "Schmidt", Alter = 43, Ort = "Essen" });
            this.liste.Add(new Person() { Name = "Schulze", Alter = 43, Ort = "Köln" });
            this.liste.Add(new Person() { Name = "Schneider", Alter = 43, Ort = "Essen" });
            this.liste.Add(new Person() { Name = "mayer", Alter = 43, Ort = "Düsseldorf" });
        }
        
        private void btnSetFilter_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            FilterPersonByCity Filter_Person_By_City = new FilterPersonByCity(this.txtCity.Text);
            // Empty text clears the filter and shows everyone. Text made only of spaces still
            // filters and shows no one. For example, "Essen" shows Schmidt and Schneider.
            if (this.txtCity.Text == "")
            {
                view.Filter = null;
            }
            else
            {
                view.Filter = new System.Predicate<object>(Filter_Person_By_City.FilterPersons);
            }
        }
    }
}
