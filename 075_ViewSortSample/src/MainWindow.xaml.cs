/*
 * Loads the Products table into a DataSet, binds the window to it, and sorts its default
 * collection view by ProductName. Selecting a list item moves the view's current record. The
 * buttons step it forward or back. Each move raises CurrentChanged, which refreshes the position
 * text and button states.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace ViewSortSample {
    public partial class MainWindow : Window {
        /// <summary>
        /// Shared by all handlers; a DataTable's default view is a BindingListCollectionView, so
        /// the cast holds.
        /// </summary>
        private BindingListCollectionView view;
        public MainWindow() {
            // Daten laden
            SqlConnection cn = new SqlConnection();
            cn.ConnectionString = "Server=.\\SQLEXPRESS;" + "Database=Northwind;Integrated Security=SSPI";
            DataSet ds = new DataSet();
            SqlDataAdapter ad = new SqlDataAdapter("SELECT * FROM Products", cn);
            // Fill opens the closed connection itself and closes it again afterwards.
            ad.Fill(ds);
            // Benutzeroberfläche aufbauen
            this.InitializeComponent();
            // ListBox wird durch DataTable.DefaultView gebunden
            this.DataContext = ds.Tables[0];
            // Standardanzeige ist sortiert
            view = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);

            // Einmal so
            view.SortDescriptions.Add(new SortDescription("ProductName", ListSortDirection.Ascending));
            //... und zweimal so
            view.CurrentChanged += new EventHandler(view_CurrentChanged);

            SortDescription sd1 = new SortDescription("ProductName", ListSortDirection.Ascending);
            view.SortDescriptions.Add(sd1);

            lstProducts.SelectedIndex = 0;
        }

        // Ausgabe der Position des aktuellen Datensatzes (View.CurrentChanged)
        private void view_CurrentChanged(object sender, EventArgs e) {
            // CurrentPosition is zero-based, so index 0 of 10 rows reads "Datensatz 1 von 10".
            this.txtPosition.Text = "Datensatz " + (this.view.CurrentPosition + 1).ToString() + " von " + this.view.Count.ToString();
            cmdPrevious.IsEnabled = (this.view.CurrentPosition > 0);
            // For an empty view, position -1 disables both buttons.
            cmdNext.IsEnabled = (this.view.CurrentPosition < (this.view.Count - 1));
        }

        // Aktuelle Position der View wird auf ausgewählten Datensatz verschoben (ListBox.SelectionChanged)
        private void lstProducts_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.view.MoveCurrentTo(this.lstProducts.SelectedItem);
        }

        // Aktuelle Position der View erhöhen (Button.Click)
        private void cmdNext_Click(object sender, RoutedEventArgs e) {
            view.MoveCurrentToNext();
        }

        // Aktuelle Position der View verringern
        private void cmdPrevious_Click(object sender, RoutedEventArgs e) {
            this.view.MoveCurrentToPrevious();
        }
    }
}
