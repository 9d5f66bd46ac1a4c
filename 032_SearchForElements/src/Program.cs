/*
 * Loads an XML file and prints the inner markup of every "Zuname" element under its root, then
 * waits for Enter.
 */
using System;
using System.Xml;

namespace SearchForElements
{
    class Program
    {
        static void Main(string[] args)
        {
            XmlDocument MeinDokument = new XmlDocument();
            // With no resolver, Load does not fetch external resources such as DTDs.
            MeinDokument.XmlResolver = null;
            // The relative path resolves against the current working directory.
            MeinDokument.Load(@"../../Personen.xml");
            XmlElement MeinRootElement = MeinDokument.DocumentElement;
            // Matches descendants at any depth, in document order.
            XmlNodeList Liste = MeinRootElement.GetElementsByTagName("Zuname");
            for (int i = 0; i < Liste.Count; i++)
            {
                // InnerXml includes any child markup, not only the text.
                Console.WriteLine(Liste[i].InnerXml);
            }
            Console.ReadLine();
        }
    }
}
