using System.Windows.Forms;
using System.Xml;
using eLibrary.Data_Modules;
using eLibrary.Strings;

namespace eLibrary.Tags_Modules
{
    /// <summary>
    /// Fills a tree from a tag file: the root "All" holding the file's tags, each element a tag
    /// and its children sub tags, then the root "Untagged" ("---").
    /// </summary>
    static class TagsTreeApi
    {
        public static void SetTagsTree(TreeView tree)
        {
            TagsDal.CreateFirstTimeXmlTags();
            SetTagsTree(tree, TagsDal.MyTagsFile);
        }

        public static void SetTagsTree(TreeView tree, string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            AddRootTags(tree.Nodes, doc);
        }

        internal static void AddRootTags(TreeNodeCollection nodes, XmlDocument doc)
        {
            TreeNode all = nodes.Add(TagsDal.ALLITEMS, Language.Tag_AllItems);
            AddTags(all.Nodes, doc.DocumentElement);
            nodes.Add(TagsDal.UNTAGGED, Language.Tag_Untagged);
        }

        /// <summary>
        /// Names are saved through XmlConvert.EncodeName (frmTagsConfigure.AppendNodeToXml), so
        /// they are decoded here.
        /// </summary>
        internal static void AddTags(TreeNodeCollection nodes, XmlNode parent)
        {
            foreach (XmlNode child in parent.ChildNodes)
            {
                if (child.NodeType != XmlNodeType.Element) continue;
                string tag = XmlConvert.DecodeName(child.Name);
                AddTags(nodes.Add(tag, tag).Nodes, child);
            }
        }
    }
}
