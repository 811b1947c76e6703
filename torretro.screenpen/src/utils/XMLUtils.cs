using System.Xml;

namespace torretro.screenpen.utils
{
    public class XMLUtils
    {
        /// <summary>
        /// The text of the first element with the given name, or "" when the document has none.
        /// </summary>
        public string getNodeValue(XmlDocument xmlDoc, string nodeName)
        {
            XmlNodeList nodes = xmlDoc.GetElementsByTagName(nodeName);
            if (nodes.Count == 0)
            {
                return "";
            }
            return nodes[0].InnerText;
        }
    }
}
