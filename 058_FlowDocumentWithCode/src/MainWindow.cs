/*
 * Builds a small flow document in code once the window has loaded, and shows it in a
 * FlowDocumentReader that replaces the window's content. The reader, the document and the window
 * content are wired together first, and the blocks are appended afterwards. The blocks render top
 * to bottom in the order they are added: a heading, a description, then a one-row price table.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace FlowDocumentWithCode
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Blocks added after the document is assigned still appear, because the reader shows this
        /// same document object.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            FlowDocumentReader reader = new FlowDocumentReader();
            FlowDocument doc = new FlowDocument();
            reader.Document = doc;
            this.Content = reader;

            //Paragraph
            Paragraph head = new Paragraph();
            head.FontSize = 22;
            head.Background = new SolidColorBrush(Colors.LightBlue);
            head.FontFamily = new FontFamily("Arial");
            head.TextAlignment = TextAlignment.Center;
            head.Padding = new Thickness(10);
            //TextBlock
            TextBlock outerTextBlock = new TextBlock();
            outerTextBlock.VerticalAlignment = VerticalAlignment.Center;
            Bold bold = new Bold(new Run("Wir planen Ihren Traumurlaub !"));
            outerTextBlock.Inlines.Add(bold);
            //Paragraph - TextBlock
            head.Inlines.Add(outerTextBlock);
            //FlowDocument
            doc.Blocks.Add(head);

            Paragraph description = new Paragraph();
            TextBlock descriptionText = new TextBlock();
            descriptionText.FontSize = 14;
            // Without Wrap, the long run would stay on one line instead of breaking within the
            // page width.
            descriptionText.TextWrapping = TextWrapping.Wrap;
            descriptionText.FontFamily = new FontFamily("Arial");
            Run run = new Run("Buchen Sie jetzt Ihrem Traumurlaub auf dem fünften Kontinent. Die Reise führt Sie entlang der Ostküste durch traumhafte Landschaften und an wunderschönen Stränden und Inseln vorbei von Cairns nach Brisbane.");
            descriptionText.Inlines.Add(run);
            description.Inlines.Add(descriptionText);
            doc.Blocks.Add(description);

            //Table
            Table price = new Table();
            price.FontFamily = new FontFamily("Arial");
            TableColumn firstCol = new TableColumn();
            // Fixed widths in device-independent units (350 + 100 = 450), so the columns do not
            // stretch with the reader.
            firstCol.Width = new GridLength(350);
            price.Columns.Add(firstCol);
            TableColumn secondCol = new TableColumn();
            secondCol.Width = new GridLength(100);
            price.Columns.Add(secondCol);
            TableRowGroup body = new TableRowGroup();
            TableRow row = new TableRow();
            TableCell nameCell = new TableCell(new Paragraph(new Run("Australien - 3 wöchige Rundreise")));
            nameCell.BorderThickness = new Thickness(1);
            nameCell.BorderBrush = new SolidColorBrush(Colors.Black);
            row.Cells.Add(nameCell);
            TableCell priceCell = new TableCell(new Paragraph(new Run("5570,-€")));
            // Cell alignment is inherited by the cell's paragraph, so the price sits flush right.
            priceCell.TextAlignment = TextAlignment.Right;
            priceCell.BorderThickness = new Thickness(1);
            priceCell.BorderBrush = new SolidColorBrush(Colors.Black);
            row.Cells.Add(priceCell);
            body.Rows.Add(row);
            // Rows only display through a row group attached to the table's RowGroups.
            price.RowGroups.Add(body);
            doc.Blocks.Add(price);
        }
    }
}
