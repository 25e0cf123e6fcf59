using System.Xml;

namespace Support
{
    /// <summary>
    /// Finds a node by name in a node list.
    /// </summary>
    public static class XmlNodeLocator
    {
        /// <summary>
        /// Returns the first node of the list with the name, or null when none has it.
        /// </summary>
        public static XmlNode FindNode(string name, XmlNodeList nodes)
        {
            foreach (XmlNode node in nodes)
            {
                if (node.Name == name)
                {
                    return node;
                }
            }
            return null;
        }
    }
}
