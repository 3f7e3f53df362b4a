/*
 * Loads formation type names when constructed, adding the inner text of each FormationType element
 * in the XML file to Formations in document order.
 */
using System.Collections.Generic;
using System.Xml;

namespace CalbeRa
{
    public class FormationTypes
    {
        public List<string> Formations { get; private set; }

        public FormationTypes()
        {
            Formations = new List<string>();
            ProcessFormationTypeFile("Formations//FormationTypes.xml");
        }

        private void ProcessFormationTypeFile(string filename)
        {
            XmlDocument doc = new XmlDocument();
            // With a null resolver, no external resources such as DTDs are fetched during Load.
            doc.XmlResolver = null;
            doc.Load(filename);
            foreach (XmlNode item in doc.SelectNodes("//FormationType"))
            {
                Formations.Add(item.InnerText);
            }
        }
    }
}
