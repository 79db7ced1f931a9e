// Replacement for the Mueller.Wddx library, which no registry serves: only the calls that src/
// makes, writing and reading WDDX 1.0 packets.
using System.Collections;
using System.Xml;

namespace Mueller.Wddx
{
    public class WddxSerializer
    {
        public string Serialize(object obj)
        {
            XmlElement text = new XmlDocument().CreateElement("string");
            text.InnerText = obj.ToString();
            return "<wddxPacket version='1.0'><header/><data>"
                + (obj is bool ? "<boolean value='" + text.InnerText.ToLower() + "'/>" : text.OuterXml)
                + "</data></wddxPacket>";
        }
    }

    public class WddxDeserializer
    {
        public object Deserialize(string packet)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(packet);
            Hashtable vars = new Hashtable();
            foreach (XmlElement item in document.SelectNodes("/wddxPacket/data/struct/var"))
                vars[item.GetAttribute("name")] = item.InnerText;
            return vars;
        }
    }
}
