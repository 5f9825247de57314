using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DataObjects;
using eLibrary.Data_Modules;

namespace eLibrary.Tags_Modules
{
    /// <summary>
    /// The tags tree of the library window, built from the XML of the tag file. Tag nodes are
    /// named after their tag; with IncludeRootTags the tags sit under the root "All", followed by
    /// the root "---" (untagged books).
    /// </summary>
    public class TagsTreeControl : UserControl, IUpdateNotifier
    {
        public delegate void TagSelectedDelegate(string Tag, List<string> ChildTags);
        public delegate void BooksDroppedOnTagDelegate(List<DbBook> Books, string Tag);
        public delegate void TimeToSaveDelegate();

        /// <summary>A tag was clicked or SelectedNode set: the tag and the names of all its sub tags.</summary>
        public event TagSelectedDelegate TagSelected;
        /// <summary>Books dragged from a BookListControl were dropped on a tag.</summary>
        public event BooksDroppedOnTagDelegate BooksDroppedOnTag;
        /// <summary>A tag was moved, renamed or added: TagsTree changed.</summary>
        public event TimeToSaveDelegate TimeToSave;

        private TreeView treeView;
        private bool _IncludeRootTags = false;
        private bool _CanDragDropTags = false;
        private bool _CanDropBooks = false;
        private bool selecting = false;

        public TagsTreeControl()
        {
            treeView = new TreeView();
            treeView.Dock = DockStyle.Fill;
            treeView.HideSelection = false;
            treeView.AfterSelect += treeView_AfterSelect;
            treeView.ItemDrag += treeView_ItemDrag;
            treeView.DragEnter += treeView_DragOver;
            treeView.DragOver += treeView_DragOver;
            treeView.DragDrop += treeView_DragDrop;
            treeView.BeforeLabelEdit += treeView_BeforeLabelEdit;
            treeView.AfterLabelEdit += treeView_AfterLabelEdit;
            Controls.Add(treeView);
        }

        public bool IncludeRootTags
        {
            get { return _IncludeRootTags; }
            set { _IncludeRootTags = value; }
        }

        /// <summary>Tags can be moved by dragging and renamed by editing their label.</summary>
        public bool CanDragDropTags
        {
            get { return _CanDragDropTags; }
            set
            {
                _CanDragDropTags = value;
                treeView.LabelEdit = value;
                treeView.AllowDrop = _CanDragDropTags || _CanDropBooks;
            }
        }

        public bool CanDropBooks
        {
            get { return _CanDropBooks; }
            set
            {
                _CanDropBooks = value;
                treeView.AllowDrop = _CanDragDropTags || _CanDropBooks;
            }
        }

        public bool ShowCheckBoxes
        {
            get { return treeView.CheckBoxes; }
            set { treeView.CheckBoxes = value; }
        }

        /// <summary>The names of the checked tags.</summary>
        public List<string> MarkedTags
        {
            get
            {
                List<string> marked = new List<string>();
                foreach (TreeNode node in AllNodes(treeView.Nodes))
                    if (node.Checked && !IsRootTag(node)) marked.Add(node.Name);
                return marked;
            }
            set
            {
                foreach (TreeNode node in AllNodes(treeView.Nodes))
                    node.Checked = value != null && value.Contains(node.Name);
            }
        }

        /// <summary>
        /// The tags as the XML of the tag file, written as frmTagsConfigure saves it.
        /// </summary>
        public string TagsTree
        {
            get
            {
                StringBuilder XmlString = new StringBuilder();
                XmlString.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n");
                XmlString.Append("<root>\n");
                foreach (TreeNode node in TagNodes)
                    frmTagsConfigure.AppendNodeToXml(node, XmlString, 1);
                XmlString.Append("</root>\n");
                return XmlString.ToString();
            }
            set
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(value);
                treeView.BeginUpdate();
                treeView.Nodes.Clear();
                if (_IncludeRootTags)
                {
                    TagsTreeApi.AddRootTags(treeView.Nodes, doc);
                    treeView.Nodes[0].Expand();
                }
                else
                    TagsTreeApi.AddTags(treeView.Nodes, doc.DocumentElement);
                treeView.EndUpdate();
            }
        }

        /// <summary>
        /// The selected tag's name ("All" and "---" for the roots). Setting it selects that tag and
        /// raises TagSelected, also when it is already selected.
        /// </summary>
        public string SelectedNode
        {
            get { return treeView.SelectedNode == null ? null : treeView.SelectedNode.Name; }
            set
            {
                TreeNode node = treeView.SelectedNode;
                if (node == null || node.Name != value)
                {
                    TreeNode[] found = treeView.Nodes.Find(value, true);
                    if (found.Length == 0) return;
                    node = found[0];
                }
                selecting = true;
                treeView.SelectedNode = node;
                selecting = false;
                RaiseTagSelected(node);
            }
        }

        /// <summary>
        /// The selected tag and the tags above it, top first, e.g. { "Science", "Physics" }.
        /// </summary>
        public List<string> GetParentTagsList
        {
            get
            {
                List<string> path = new List<string>();
                for (TreeNode node = treeView.SelectedNode; node != null && !IsRootTag(node); node = node.Parent)
                    path.Insert(0, node.Name);
                return path;
            }
        }

        /// <summary>
        /// The expanded nodes, one path of names a line.
        /// </summary>
        public string GetExpandSettings()
        {
            List<string> expanded = new List<string>();
            foreach (TreeNode node in AllNodes(treeView.Nodes))
                if (node.IsExpanded) expanded.Add(NamePath(node));
            return string.Join("\n", expanded.ToArray());
        }

        /// <summary>
        /// Expands the nodes GetExpandSettings listed and collapses the others; nothing stored
        /// leaves the tree as it is.
        /// </summary>
        public void ExpandFromSettings(string settings)
        {
            if (string.IsNullOrEmpty(settings)) return;
            List<string> expanded = new List<string>(settings.Split('\n'));
            foreach (TreeNode node in AllNodes(treeView.Nodes))
            {
                if (expanded.Contains(NamePath(node)))
                    node.Expand();
                else
                    node.Collapse();
            }
        }

        private IEnumerable<TreeNode> TagNodes
        {
            get
            {
                if (!_IncludeRootTags) return AllNodesOf(treeView.Nodes, false);
                TreeNode[] all = treeView.Nodes.Find(TagsDal.ALLITEMS, false);
                return all.Length == 0 ? new List<TreeNode>() : AllNodesOf(all[0].Nodes, false);
            }
        }

        private static IEnumerable<TreeNode> AllNodesOf(TreeNodeCollection nodes, bool deep)
        {
            List<TreeNode> list = new List<TreeNode>();
            foreach (TreeNode node in nodes)
            {
                list.Add(node);
                if (deep) list.AddRange(AllNodesOf(node.Nodes, true));
            }
            return list;
        }

        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            return AllNodesOf(nodes, true);
        }

        private bool IsRootTag(TreeNode node)
        {
            return _IncludeRootTags && node.Parent == null;
        }

        private static string NamePath(TreeNode node)
        {
            return node.Parent == null ? node.Name : NamePath(node.Parent) + "\\" + node.Name;
        }

        private void RaiseTagSelected(TreeNode node)
        {
            if (TagSelected == null) return;
            List<string> childTags = new List<string>();
            foreach (TreeNode child in AllNodes(node.Nodes))
                childTags.Add(child.Name);
            TagSelected(node.Name, childTags);
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!selecting) RaiseTagSelected(e.Node);
        }

        private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode node = (TreeNode)e.Item;
            if (!_CanDragDropTags || IsRootTag(node)) return;
            treeView.DoDragDrop(node, DragDropEffects.Move);
        }

        private void treeView_DragOver(object sender, DragEventArgs e)
        {
            if (_CanDragDropTags && e.Data.GetDataPresent(typeof(TreeNode)))
                e.Effect = DragDropEffects.Move;
            else if (_CanDropBooks && e.Data.GetDataPresent(typeof(List<DbBook>)))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void treeView_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode target = treeView.GetNodeAt(treeView.PointToClient(new Point(e.X, e.Y)));
            if (target == null) return;

            if (_CanDropBooks && e.Data.GetDataPresent(typeof(List<DbBook>)))
            {
                if (IsRootTag(target)) return;
                if (BooksDroppedOnTag != null)
                    BooksDroppedOnTag((List<DbBook>)e.Data.GetData(typeof(List<DbBook>)), target.Name);
            }
            else if (_CanDragDropTags && e.Data.GetDataPresent(typeof(TreeNode)))
            {
                TreeNode moved = (TreeNode)e.Data.GetData(typeof(TreeNode));
                // A tag goes under another tag or, on "All", to the top; never under itself or "---".
                for (TreeNode node = target; node != null; node = node.Parent)
                    if (node == moved) return;
                if (IsRootTag(target) && target.Name != TagsDal.ALLITEMS) return;
                if (moved.Parent == target) return;
                moved.Remove();
                target.Nodes.Add(moved);
                target.Expand();
                if (TimeToSave != null) TimeToSave();
            }
        }

        private void treeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (IsRootTag(e.Node)) e.CancelEdit = true;
        }

        private void treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label == null || e.Label.Trim().Length == 0)
            {
                e.CancelEdit = true;
                return;
            }
            e.Node.Name = e.Label;
            if (TimeToSave != null) TimeToSave();
        }

        #region IUpdateNotifier Members

        public void BooksWhereUpdated(List<DbBook> Books)
        {
        }

        public void BooksWhereAdded(List<DbBook> Books)
        {
        }

        public void BooksWhereDeleted(List<DbBook> Books)
        {
        }

        /// <summary>
        /// Tags fetched for books that the tree lacks are added at its top, so their books can be
        /// found, and the tree is saved.
        /// </summary>
        public void GoogleTagsAdded(List<DbTag> Tags)
        {
            TreeNodeCollection top = treeView.Nodes;
            if (_IncludeRootTags)
                top = treeView.Nodes.Find(TagsDal.ALLITEMS, false)[0].Nodes;
            bool added = false;
            foreach (DbTag tag in Tags)
            {
                if (tag.Label.Trim().Length == 0 || treeView.Nodes.Find(tag.Label, true).Length > 0) continue;
                top.Add(tag.Label, tag.Label);
                added = true;
            }
            if (added && TimeToSave != null) TimeToSave();
        }

        /// <summary>
        /// A book's tags changed: the selected tag is selected again, so its book list is read anew.
        /// </summary>
        public void BookTagsUpdated(DbBook Book)
        {
            if (treeView.SelectedNode != null) RaiseTagSelected(treeView.SelectedNode);
        }

        #endregion
    }
}
