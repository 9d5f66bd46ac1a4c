/*
 * Turns a category ID into its category name for a WPF binding, searching a Categories table read
 * from the Northwind database once, when the converter is constructed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Data;

namespace AdvancedGroupingSample
{
    public class GroupingConverter : IValueConverter
    {
        private DataSet ds = new DataSet();

        public GroupingConverter()
        {
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = "Server=.\\SQLEXPRESS;" +
              "Database=Northwind;Integrated Security=SSPI";
            SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM Categories", conn);
            // Loading the schema first brings in the source primary key, which Rows.Find relies
            // on.
            da.FillSchema(ds, SchemaType.Source);
            da.Fill(ds);
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value must unbox to int so it can match the key.
            DataRow rowFound = ds.Tables[0].Rows.Find((int)value);
            return rowFound["CategoryName"].ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
