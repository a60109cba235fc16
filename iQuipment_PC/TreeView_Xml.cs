using System.Windows.Forms;
using System.Xml;
using GlobalAndAppSettings;

namespace RALVAVAN.iQuipment_PC
{
    /// <summary>
    /// Writes the designer's tree as the view XML that phones read, and reads it back. A node
    /// tagged global.removable, or under a node that holds values, is a value; the others are
    /// elements.
    /// </summary>
    public static class TreeView_Xml
    {
        public static void TreeViewToXml(TreeView treeView, string fileName)
        {
            if (!fileName.ToLower().EndsWith(".xml"))
            {
                fileName += ".xml";
            }
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", "yes"));
            foreach (TreeNode node in treeView.Nodes)
            {
                appendXmlNode(doc, doc, node);
            }
            doc.Save(fileName);
        }

        private static void appendXmlNode(XmlDocument doc, XmlNode parent, TreeNode node)
        {
            if (global.removable.Equals(node.Tag) || (node.Parent != null && global.isEndOfTheNode(node.Parent.Text)))
            {
                parent.AppendChild(doc.CreateTextNode(node.Text));
                return;
            }
            XmlElement element = doc.CreateElement(node.Text);
            parent.AppendChild(element);
            foreach (TreeNode child in node.Nodes)
            {
                appendXmlNode(doc, element, child);
            }
        }

        /// <summary>
        /// Returns a node that holds the file's root element as its first child.
        /// </summary>
        public static TreeNode openXmlFile_IntoTreeView(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(fileName);
            TreeNode fileNode = new TreeNode(fileName);
            addTreeNode(fileNode, doc.DocumentElement);
            return fileNode;
        }

        private static void addTreeNode(TreeNode parent, XmlNode xmlNode)
        {
            if (xmlNode is XmlElement)
            {
                TreeNode node = parent.Nodes.Add(xmlNode.Name);
                foreach (XmlNode child in xmlNode.ChildNodes)
                {
                    addTreeNode(node, child);
                }
            }
            else if (xmlNode is XmlText || xmlNode is XmlCDataSection)
            {
                TreeNode value = parent.Nodes.Add(xmlNode.Value);
                value.Tag = global.removable;
            }
        }
    }
}
