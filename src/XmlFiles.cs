/*
 * Loads an XML file as soon as it is built, so a missing or malformed file throws there, then
 * returns the nodes matching an XPath expression.
 */
using System.Xml;

namespace wowLoader
{
    /// <summary>
    /// 读取升级XML文件
    /// </summary>
    public class XmlFiles : XmlDocument
    {
        public XmlFiles(string xmlFile)
        {
            Load(xmlFile);
        }

        /// <summary>
        /// 取得指定路径的节点
        /// </summary>
        public XmlNodeList GetNodeList(string node)
        {
            return SelectNodes(node);
        }
    }
}
