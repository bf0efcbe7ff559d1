using System.IO;
using System.Xml;

namespace PublicUntility
{
    public static class XmlFiles
    {
        /// <summary>
        /// In the file, finds the first itemName element under a groupName element whose keyAttribute
        /// equals keyValue and returns its valueAttribute; "" when none matches.
        /// </summary>
        public static string GetXmlElementValue(string xmlFile, string groupName, string itemName, string keyAttribute, string keyValue, string valueAttribute)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlFile.Replace('\\', Path.DirectorySeparatorChar));
            foreach (XmlElement group in doc.GetElementsByTagName(groupName))
            {
                foreach (XmlNode node in group.GetElementsByTagName(itemName))
                {
                    XmlElement item = (XmlElement)node;
                    if (item.GetAttribute(keyAttribute) == keyValue)
                        return item.GetAttribute(valueAttribute);
                }
            }
            return "";
        }
    }
}
