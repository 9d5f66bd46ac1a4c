using System;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Xml;

namespace GetStandardTemplate
{
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The name is looked up only in the System.Windows.Controls namespace of the assembly that
        /// defines StackPanel.
        /// </summary>
        void btnShowTemplate_Click(object sender, RoutedEventArgs e)
        {
            // Any failure lands in the catch: an unknown name gives a null type, a type without a
            // parameterless constructor gives a null constructor, and a non-Control type fails the
            // cast.
            Control control = null;
            try
            {
                // Bestimme die aktuelle PresentationFramework.dll Assemblyversion auf die wir zugreifen müssen
                Assembly assemblyPresentationFramework = Assembly.GetAssembly(stackPanel.GetType());

                // Ermittle den entsprechenden Control-Typ.
                Type typeControl = assemblyPresentationFramework.GetType("System.Windows.Controls." + txtControl.Text.Trim());

                // Erzeuge die gewünschte Control-Instanz
                control = (Control)typeControl.GetConstructor(
                        Type.EmptyTypes).Invoke(null);

                // füge die control mal temporär hinzu,
                // dies ist notwendig da erst wenn die Control
                // zur Anzeige kommt, das ControlTemplate
                // erzeugt wird
                stackPanel.Children.Add(control);

                // Erzeuge den XmlWriter und schreibe das Control Template in
                // den Stringbuilder.
                StringBuilder stringBuilder = new StringBuilder(1024);
                XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
                // Indent puts each nested template element on its own indented line.
                xmlWriterSettings.Indent = true;
                // The writer buffers its output, so it must be closed before the StringBuilder is
                // read, or the text may be cut short.
                XmlWriter xmlWriter = XmlWriter.Create(stringBuilder, xmlWriterSettings);

                // Serialisiere das Template
                XamlWriter.Save(control.Template, xmlWriter);

                // schließe den Writer
                xmlWriter.Close();

                // Zeige das Template im TextBlock
                txtOutput.Text = stringBuilder.ToString();
            }
            catch(Exception ex)
            {
                // The error text replaces any earlier template shown in the output.
                txtOutput.Text = "FEHLER: " + ex.Message;
            }
            finally
            {
                // entferne die Control wieder aus dem Fenster, auch wenn das Speichern scheitert
                if (control != null)
                    stackPanel.Children.Remove(control);
            }
        }
    }
}
