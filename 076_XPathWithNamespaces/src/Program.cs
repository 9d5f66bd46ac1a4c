/*
 * Loads an XML file, copies the root element's in-scope namespace declarations into a manager, and
 * prints the text of each element matched by a prefixed XPath query.
 */
using System;

namespace XPathWithNamespaces
{
    class Program
    {
        static void Main(string[] args)
        {
            var xpdoc = new System.Xml.XPath.XPathDocument(@"../../Personen.xml");
            var nav = xpdoc.CreateNavigator();
            var nsmgr = new System.Xml.XmlNamespaceManager(new System.Xml.NameTable());
            nav.MoveToRoot();
            if (nav.MoveToChild(System.Xml.XPath.XPathNodeType.Element))
            {
                foreach (var ns in nav.GetNamespacesInScope(System.Xml.XmlNamespaceScope.All))
                {
                    // XPath 1.0 cannot match the default namespace without a prefix, so the empty
                    // prefix is registered as "default".
                    if (ns.Key == "")
                        nsmgr.AddNamespace("default", ns.Value);
                    else
                        nsmgr.AddNamespace(ns.Key, ns.Value);
                }
            }

            // The query resolves "x" through the manager, so the root element must declare that
            // prefix.
            var iter = nav.Select(@"//x:Person", nsmgr);
            while (iter.MoveNext())
                Console.WriteLine(iter.Current.Value);

            Console.ReadLine();
        }
    }
}
