/*
 * Provides a dialog for editing the tag tree as a tree view and writing it back as XML. On load,
 * the tree is filled either from the default source or from the path passed to ConfirmTagsFile,
 * which must be called before the form is shown. The add, remove, rename and move handlers change
 * only the in-memory nodes and set bChangesMade, which Cancel checks. Save serializes the children
 * of the first top-level node through the recursive AppendNodeToXml, writes them to
 * TagsDal.MyTagsFile, and sets bTagsChanged for the caller to read after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.IO;

using eLibrary.Strings;

using Ascend;

namespace eLibrary.Tags_Modules
{
    public class frmTagsConfigure : Form
    {
        private TreeView treeView1;
        private Button cmdAddTag;
        private Button cmdRemoveTag;
        private TextBox txtTag;
        private Button cmdUpdateTag;
        private TextBox textBox2;
        private Button cmdSave;
        private Button cmdCancel;
        /// <summary>
        /// This is set only after a successful save, so the caller can tell whether the tags file
        /// was rewritten.
        /// </summary>
        public bool bTagsChanged = false;
        private Label label1;
        private TextBox txtConfirm;
        /// <summary>
        /// Any edit sets this, and it is never cleared. Only cmdCancel_Click reads it, to decide
        /// whether to ask before closing.
        /// </summary>
        private bool bChangesMade = false;
        /// <summary>
        /// Null selects the default tree source on load. Save ignores this value and always writes
        /// MyTagsFile.
        /// </summary>
        private string TagsFile = null;
        private Button btnMoveUp;
        private Button btnMoveDown;
        private System.ComponentModel.IContainer components = null;


        public frmTagsConfigure()
        {
            InitializeComponent();
            SetControlsText();
        }

        /// <summary>
        /// This must run before the Load event, because Load reads TagsFile only once. It also
        /// reveals the hidden notice box.
        /// </summary>
        public void ConfirmTagsFile(String path)
        {
            TagsFile = path;
            txtConfirm.Visible = true;

            txtConfirm.Text = Language.frmTagsConfigure_txtConfirm;
        }

        private void frmTagsConfigure_Load(object sender, EventArgs e)
        {
            // This drops the two designer nodes, so the tree shown is whatever SetTagsTree builds.
            treeView1.Nodes.Clear();
            if (TagsFile == null)
                TagsTreeApi.SetTagsTree(treeView1);
            else
                TagsTreeApi.SetTagsTree(treeView1, TagsFile);
            treeView1.ExpandAll();
        }

        private void cmdAddTag_Click(object sender, EventArgs e)
        {
            // Only the top-level untagged node is blocked. A nested node with the same name can
            // still take children.
            if (treeView1.SelectedNode.Name.Equals(Data_Modules.TagsDal.UNTAGGED) && treeView1.SelectedNode.Parent == null)
            {
                MessageBox.Show(this, Language.frmTagsConfigure_MsgBox_CannotAddTag_Text, Language.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            bChangesMade = true;
            TreeNode NewNode = new TreeNode();
            NewNode.Text = Language.frmTagsConfigure_newTag;
            // Name is kept equal to Text because save writes Name, not Text, as the element name.
            NewNode.Name = NewNode.Text;
            treeView1.SelectedNode.Nodes.Add(NewNode);
            treeView1.SelectedNode.Expand();
            // Selecting the new node fires AfterSelect, which copies its text into txtTag so it
            // can be renamed at once.
            treeView1.SelectedNode = NewNode;
        }

        private void cmdRemoveTag_Click(object sender, EventArgs e)
        {
            // Top-level nodes stay fixed. Removing any other node drops its whole subtree.
            if (treeView1.SelectedNode.Parent == null)
            {
                MessageBox.Show(this, Language.frmTagsConfigure_MsgBox_CannotRemoveRoot_Text, Language.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            bChangesMade = true;
            treeView1.SelectedNode.Remove();
        }

        private void cmdUpdateTag_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode.Parent == null)
            {
                MessageBox.Show(this, Language.frmTagsConfigure_MsgBox_CannotUpdateRoot_Text, Language.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // An empty name is refused because Name becomes the element name on save.
            if (txtTag.Text.Length == 0)
            {
                MessageBox.Show(this, Language.frmTagsConfigure_MsgBox_MustFillTagName_Text, Language.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            bChangesMade = true;
            treeView1.SelectedNode.Text = txtTag.Text;
            // Only Name is persisted, so updating Text alone would be lost on save.
            treeView1.SelectedNode.Name = txtTag.Text;

        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            if (bChangesMade)
            {
                // Button2 (No) is the default, so pressing Enter keeps the form open with its
                // edits.
                DialogResult res = MessageBox.Show(this, Language.frmTagsConfigure_MsgBox_CloseNoSave_Text, Language.Confirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (res == DialogResult.No)
                {
                    return;
                }
            }
            Close();
        }

        /// <summary>
        /// Writes one node and its subtree depth-first, indenting with one tab per level. For
        /// example, Year_1 with child Course_A at tabsCount 1 gives
        /// "\t&lt;Year_1&gt;\n\t\t&lt;Course_A&gt;&lt;/Course_A&gt;\n\t&lt;/Year_1&gt;\n".
        /// EncodeName escapes characters not allowed in XML names, so "My Tag" becomes
        /// "My_x0020_Tag".
        /// </summary>
        public static void AppendNodeToXml(TreeNode oNode , StringBuilder XmlString , int tabsCount)
        {

            XmlString.Append('\t', tabsCount);

            XmlString.Append("<");
            XmlString.Append(XmlConvert.EncodeName(oNode.Name));

            // A leaf gets its open and close tags on one line.
            if (oNode.Nodes.Count == 0)
            {
                XmlString.Append(">");
            }
            else
            {
                XmlString.Append(">\n");

                foreach (TreeNode oTreeNode in oNode.Nodes)
                {
                    AppendNodeToXml(oTreeNode, XmlString, tabsCount + 1);
                }
                if (oNode.Nodes.Count > 0)
                {
                    // This indents the closing tag to line up with its opening tag after the
                    // children.
                    XmlString.Append('\t', tabsCount);
                }

            }

            XmlString.Append("</");
            XmlString.Append(XmlConvert.EncodeName(oNode.Name));
            XmlString.Append(">\n");
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            StringBuilder XmlString = new StringBuilder();
            XmlString.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n");
            XmlString.Append("<root>\n");

            // Only the children of the first top-level node are saved. That node itself and any
            // other top-level node, such as untagged, are not written.
            TreeNode mainNode = treeView1.Nodes[0];

            foreach (TreeNode node in mainNode.Nodes)
            {
                AppendNodeToXml(node, XmlString, 1);
            }

            XmlString.Append("</root>\n");

            // This overwrites the file even when the tree was loaded from TagsFile. StreamWriter's
            // default UTF-8 encoding matches the declaration.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(Data_Modules.TagsDal.MyTagsFile);
            sw.Write(XmlString.ToString());
            sw.Close();
            // This is set before Close so it is already true when the caller checks it.
            bTagsChanged = true;
            Close();
        }

        private void txtTag_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode.Parent == null)
            {
                MessageBox.Show(this, Language.frmTagsConfigure_MsgBox_CannotUpdateRoot_Text, Language.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            bChangesMade = true;

            // A move is done by inserting a deep clone, which carries the subtree, and then
            // removing the original. For siblings A,B,C with C selected, the clone goes in at B's
            // index 1, giving A,C',B,C. Removing C leaves A,C',B.
            TreeNode oTreeNode = treeView1.SelectedNode;
            int nodeIndex = -1;
            if (oTreeNode.PrevNode != null)
            {
                nodeIndex = oTreeNode.PrevNode.Index;

            }

            // A first child has no PrevNode, so nothing moves, though bChangesMade was already
            // set.
            if (nodeIndex != -1)
            {

                if (oTreeNode.Parent != null)
                {
                    oTreeNode.Parent.Nodes.Insert(nodeIndex, (TreeNode)oTreeNode.Clone());
                    // Selecting the clone keeps the moved tag selected, and AfterSelect refreshes
                    // txtTag.
                    treeView1.SelectedNode = oTreeNode.Parent.Nodes[nodeIndex];
                }

                oTreeNode.Remove();
            }

        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode.Parent == null)
            {
                MessageBox.Show(this, Language.frmTagsConfigure_MsgBox_CannotUpdateRoot_Text, Language.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            bChangesMade = true;


            TreeNode oTreeNode = treeView1.SelectedNode;
            int nodeIndex = -1;
            if (oTreeNode.NextNode != null)
            {
                // The +1 places the clone after the next sibling. For A,B,C with A selected, the
                // index is 2, giving A,B,A',C and then B,A',C after the removal.
                nodeIndex = oTreeNode.NextNode.Index + 1;

            }
            if (nodeIndex != -1)
            {

                if (oTreeNode.Parent != null)
                {
                    oTreeNode.Parent.Nodes.Insert(nodeIndex, (TreeNode)oTreeNode.Clone());
                    // The clone is captured before the original is removed, so the selection
                    // follows the moved node even though indexes shift.
                    treeView1.SelectedNode = oTreeNode.Parent.Nodes[nodeIndex];

                }
                oTreeNode.Remove();

            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // This keeps the edit box in step with the selection, which cmdUpdateTag_Click then
            // applies back to the node.
            txtTag.Text = treeView1.SelectedNode.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The two placeholder nodes use the UNTAGGED and ALLITEMS names. Load clears them again.
        /// </summary>
        private void InitializeComponent()
        {
            TreeNode treeNode1 = new TreeNode("All Items");
            TreeNode treeNode2 = new TreeNode("Untagged");
            this.treeView1 = new TreeView();
            this.cmdAddTag = new Button();
            this.cmdRemoveTag = new Button();
            this.txtTag = new TextBox();
            this.cmdUpdateTag = new Button();
            this.textBox2 = new TextBox();
            this.cmdSave = new Button();
            this.cmdCancel = new Button();
            this.label1 = new Label();
            this.txtConfirm = new TextBox();
            this.btnMoveUp = new Button();
            this.btnMoveDown = new Button();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(12, 39);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "All";
            treeNode1.Text = "All Items";
            treeNode2.Name = "---";
            treeNode2.Text = "Untagged";
            this.treeView1.Nodes.AddRange(new TreeNode[] {
            treeNode1,
            treeNode2});
            this.treeView1.Size = new System.Drawing.Size(316, 525);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // cmdAddTag
            // 
            this.cmdAddTag.Location = new System.Drawing.Point(195, 10);
            this.cmdAddTag.Name = "cmdAddTag";
            this.cmdAddTag.Size = new System.Drawing.Size(133, 23);
            this.cmdAddTag.TabIndex = 1;
            this.cmdAddTag.Text = "Add Tag";
            this.cmdAddTag.UseVisualStyleBackColor = true;
            this.cmdAddTag.Click += new EventHandler(this.cmdAddTag_Click);
            // 
            // cmdRemoveTag
            // 
            this.cmdRemoveTag.Location = new System.Drawing.Point(338, 119);
            this.cmdRemoveTag.Name = "cmdRemoveTag";
            this.cmdRemoveTag.Size = new System.Drawing.Size(133, 23);
            this.cmdRemoveTag.TabIndex = 2;
            this.cmdRemoveTag.Text = "Remove Tag";
            this.cmdRemoveTag.UseVisualStyleBackColor = true;
            this.cmdRemoveTag.Click += new EventHandler(this.cmdRemoveTag_Click);
            // 
            // txtTag
            // 
            this.txtTag.Location = new System.Drawing.Point(335, 26);
            this.txtTag.Name = "txtTag";
            this.txtTag.Size = new System.Drawing.Size(133, 20);
            this.txtTag.TabIndex = 3;
            this.txtTag.TextChanged += new EventHandler(this.txtTag_TextChanged);
            // 
            // cmdUpdateTag
            // 
            this.cmdUpdateTag.Location = new System.Drawing.Point(336, 52);
            this.cmdUpdateTag.Name = "cmdUpdateTag";
            this.cmdUpdateTag.Size = new System.Drawing.Size(132, 23);
            this.cmdUpdateTag.TabIndex = 4;
            this.cmdUpdateTag.Text = "Update Tag";
            this.cmdUpdateTag.UseVisualStyleBackColor = true;
            this.cmdUpdateTag.Click += new EventHandler(this.cmdUpdateTag_Click);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(334, 304);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(255, 153);
            this.textBox2.TabIndex = 5;
            this.textBox2.Text = "Please note:\r\nChanging the tags tree DOES NOT affect\r\nthe books tags.\r\n\r\nAfter the changse you`ll have to manually update tags for each book.";
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(335, 541);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(75, 23);
            this.cmdSave.TabIndex = 6;
            this.cmdSave.Text = "Save";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(514, 541);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 7;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(335, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Edit tag name:";
            // 
            // txtConfirm
            // 
            this.txtConfirm.Location = new System.Drawing.Point(335, 180);
            this.txtConfirm.Multiline = true;
            this.txtConfirm.Name = "txtConfirm";
            this.txtConfirm.ReadOnly = true;
            this.txtConfirm.Size = new System.Drawing.Size(255, 97);
            this.txtConfirm.TabIndex = 9;
            this.txtConfirm.Visible = false;
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Location = new System.Drawing.Point(12, 10);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(84, 23);
            this.btnMoveUp.TabIndex = 10;
            this.btnMoveUp.Text = "Move Up";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Location = new System.Drawing.Point(102, 10);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(84, 23);
            this.btnMoveDown.TabIndex = 11;
            this.btnMoveDown.Text = "Move Down";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new EventHandler(this.btnMoveDown_Click);
            // 
            // frmTagsConfigure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 576);
            this.Controls.Add(this.btnMoveDown);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.txtConfirm);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.cmdUpdateTag);
            this.Controls.Add(this.txtTag);
            this.Controls.Add(this.cmdRemoveTag);
            this.Controls.Add(this.cmdAddTag);
            this.Controls.Add(this.treeView1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmTagsConfigure";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Configure Tags";
            this.Load += new EventHandler(this.frmTagsConfigure_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// This must run after InitializeComponent, since it indexes Nodes[0] and Nodes[1], which
        /// exist only once the designer nodes are added.
        /// </summary>
        private void SetControlsText()
        {
            treeView1.Nodes[0].Text = Language.Tag_AllItems;
            treeView1.Nodes[1].Text = Language.Tag_Untagged;
            cmdAddTag.Text = Language.frmTagsConfigure_cmdAddTag;
            cmdRemoveTag.Text = Language.frmTagsConfigure_cmdRemoveTag;
            cmdUpdateTag.Text = Language.frmTagsConfigure_cmdUpdateTag;
            textBox2.Text = Language.frmTagsConfigure_textBox2;
            cmdSave.Text = Language.frmTagsConfigure_cmdSave;
            cmdCancel.Text = Language.frmTagsConfigure_cmdCancel;
            label1.Text = Language.frmTagsConfigure_label1;
            btnMoveUp.Text = Language.frmTagsConfigure_btnMoveUp;
            btnMoveDown.Text = Language.frmTagsConfigure_btnMoveDown;
            this.Text = Language.frmTagsConfigure_Text;

        }
   }
}
