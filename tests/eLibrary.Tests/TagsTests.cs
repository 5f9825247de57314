/*
 * Drives the tags tree of the library window and the frmTagsConfigure editor, then checks the
 * database, the TagsTree.xml file and the saved settings. The tree's handlers are private, so the
 * tests reach the inner TreeView and call its drag, drop and label-edit handlers by name through
 * LibraryScreen. Drop mimics the two-step drag protocol: DragOver must accept the data before
 * DragDrop runs with the same event arguments. After each change the tag file is read back to
 * check its exact text, including tab indentation and "\n" line ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataObjects;
using eLibrary.Data_Modules;
using eLibrary.Main_Forms;
using eLibrary.Tags_Modules;
using Xunit;
using SettingsDal = eLibrary.Data_Modules.SettingsDal;

namespace eLibrary.Tests
{
    /// <summary>
    /// The tags tree of the library browser and the tag editor (frmTagsConfigure).
    /// </summary>
    public class TagsTests
    {
        /// <summary>
        /// Reads a private field of the owner by name, for example the TreeView held by the tags
        /// control.
        /// </summary>
        private static T Get<T>(object owner, string field)
        {
            return LibraryScreen.Get<T>(owner, field);
        }

        /// <summary>
        /// Drops data on the tree's node of that tag, as a drag from the book list or the tree ends.
        /// </summary>
        private static void Drop(docLibrary doc, string tag, object data)
        {
            TreeView tree = Get<TreeView>(doc.treeViewTags, "treeView");
            // Find searches all levels by node Name, and [0] throws if no node has that name, so a
            // misspelt tag fails the test here.
            Rectangle bounds = tree.Nodes.Find(tag, true)[0].Bounds;
            // Aims two pixels inside the node's left edge, halfway down; a node at (10, 40) with
            // height 16 gives client point (12, 48). The point is converted to screen coordinates
            // because DragEventArgs carries screen X and Y.
            Point at = tree.PointToScreen(new Point(bounds.X + 2, bounds.Y + bounds.Height / 2));
            DragEventArgs e = new DragEventArgs(new DataObject(data), 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.None);
            // DragOver runs first so the handler can decide on an Effect; the assertion proves the
            // target accepted the data before the drop is delivered.
            LibraryScreen.Call(doc.treeViewTags, "treeView_DragOver", tree, e);
            Assert.NotEqual(DragDropEffects.None, e.Effect);
            LibraryScreen.Call(doc.treeViewTags, "treeView_DragDrop", tree, e);
        }

        [Fact]
        public void BooksDroppedOnATagGetIt()
        {
            using (LibraryScreen screen = new LibraryScreen())
            {
                // The list is filtered by the selected tag, so "---" is selected first to show
                // that the dropped book leaves that list.
                screen.doc.treeViewTags.SelectedNode = "---";
                DbBook dragged = new DbBook();
                dragged.ISBN = "444";
                Drop(screen.doc, "Art", new List<DbBook> { dragged });

                // The book is read with true and its Tags are checked, so the drop must have
                // stored exactly one tag, Art, in the database.
                Assert.Equal("Art", new LibraryDal().GetBookByISBN("444", true).Tags.Single().Label);
                Assert.Equal("", screen.Listed());
                screen.doc.treeViewTags.SelectedNode = "Art";
                // Selecting Art now lists the dropped book beside 333, as comma-joined ISBNs.
                Assert.Equal("333,444", screen.Listed());
            }
        }

        [Fact]
        public void AMovedRenamedOrReportedTagIsSavedToTheTagFile()
        {
            using (LibraryScreen screen = new LibraryScreen())
            {
                TreeView tree = Get<TreeView>(screen.doc.treeViewTags, "treeView");
                // Dropping a TreeNode rather than books moves that tag. Art becomes the last child
                // of Science, after Physics, and the whole file is rewritten.
                Drop(screen.doc, "Science", tree.Nodes.Find("Art", true)[0]);
                Assert.Equal("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n<root>\n\t<Science>\n\t\t<Physics></Physics>\n\t\t<Art></Art>\n\t</Science>\n</root>\n", File.ReadAllText("TagsTree.xml"));

                // a tag cannot go under its own sub tag
                Drop(screen.doc, "Physics", tree.Nodes.Find("Science", true)[0]);
                // Drop already asserted that DragOver accepted the move, so this checks that
                // DragDrop itself left Physics under Science.
                Assert.Contains("\t<Science>\n\t\t<Physics>", File.ReadAllText("TagsTree.xml"));

                TreeNode physics = tree.Nodes.Find("Physics", true)[0];
                // The label edit is saved at once. The space in the new name is written as _x0020_
                // because XML element names cannot hold spaces.
                LibraryScreen.Call(screen.doc.treeViewTags, "treeView_AfterLabelEdit", tree, new NodeLabelEditEventArgs(physics, "Quantum Physics"));
                Assert.Contains("<Quantum_x0020_Physics></Quantum_x0020_Physics>", File.ReadAllText("TagsTree.xml"));

                // Art already exists, so only Poetry is appended, as a new last child of the root.
                UpdateNotifierManager.ReportGoogleTagsAdded(new List<DbTag> { new DbTag("Art"), new DbTag("Poetry") });
                Assert.EndsWith("\t</Science>\n\t<Poetry></Poetry>\n</root>\n", File.ReadAllText("TagsTree.xml"));

                screen.doc.Close();
                screen.Open();
                screen.doc.treeViewTags.SelectedNode = "Quantum Physics";
                // Reopening reloads the tree from the file. The parent list of the renamed tag
                // holds Science and the tag itself, not the All root.
                Assert.Equal(new List<string> { "Science", "Quantum Physics" }, screen.doc.treeViewTags.GetParentTagsList);
            }
        }

        [Fact]
        public void TheTreesExpandedTagsAreKeptBetweenWindows()
        {
            using (LibraryScreen screen = new LibraryScreen())
            {
                TreeView tree = Get<TreeView>(screen.doc.treeViewTags, "treeView");
                tree.Nodes.Find("Science", true)[0].Expand();
                screen.doc.Close();
                // Closing stores every expanded node as a backslash path from All, one per line.
                Assert.Equal("All\nAll\\Science", SettingsDal.Settings.TagsTree.TagsTreeState);

                screen.Open();
                // The reopened window has a new tree, so the field is read again before checking
                // that Science was expanded from the saved state.
                tree = Get<TreeView>(screen.doc.treeViewTags, "treeView");
                Assert.True(tree.Nodes.Find("Science", true)[0].IsExpanded);
            }
        }

        [Fact]
        public void TagEditorAddsRenamesMovesRemovesAndSaves()
        {
            using (new TempFolder())
            {
                frmTagsConfigure form = new frmTagsConfigure();
                form.Show();
                // Showing the editor is enough to write TagsTree.xml into the working folder.
                Assert.True(File.Exists("TagsTree.xml"));
                TreeView tree = Get<TreeView>(form, "treeView1");
                Assert.Equal(new[] { "All", "---" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Name));
                Assert.Equal("Science", tree.Nodes[0].Nodes[0].Name);

                tree.SelectedNode = tree.Nodes.Find("Science", true)[0];
                Get<Button>(form, "cmdAddTag").PerformClick();
                // Adding under the selected Science node selects the new node, labelled "New Tag",
                // so the following buttons act on it.
                Assert.Equal("New Tag", tree.SelectedNode.Text);
                Get<TextBox>(form, "txtTag").Text = "Solid State";
                Get<Button>(form, "cmdUpdateTag").PerformClick();
                Get<Button>(form, "btnMoveUp").PerformClick();
                Get<Button>(form, "btnMoveUp").PerformClick();
                Get<Button>(form, "btnMoveDown").PerformClick();
                tree.SelectedNode = tree.Nodes.Find("Chimestry", true)[0];
                Get<Button>(form, "cmdRemoveTag").PerformClick();
                Get<Button>(form, "cmdSave").PerformClick();

                Assert.True(form.bTagsChanged);
                Assert.True(form.IsDisposed);
                TreeView saved = new TreeView();
                TagsTreeApi.SetTagsTree(saved);
                // SetTagsTree loads the saved file into a fresh TreeView. Nodes[0] is All. The net
                // effect of two moves up, one down and removing Chimestry is that Solid State sits
                // between Physics and Biology.
                Assert.Equal(new[] { "Mathematics", "Physics", "Solid State", "Biology" }, saved.Nodes[0].Nodes["Science"].Nodes.Cast<TreeNode>().Select(n => n.Name));
                Assert.Equal(new[] { "Science", "Computers", "Economics", "House_Hold", "Hobbies", "Study" }, saved.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Name));
            }
        }

        [Fact]
        public void TagEditorEditsAGivenFileAndSavesItAsTheTagFile()
        {
            using (new TempFolder())
            {
                File.WriteAllText("other.xml", "<root><Music><Jazz/></Music></root>");
                frmTagsConfigure form = new frmTagsConfigure();
                // The file is chosen before Show, so the editor loads other.xml instead of the tag
                // file. Saving writes to TagsTree.xml in the same layout as elsewhere, with Jazz
                // expanded to an open and close pair.
                form.ConfirmTagsFile("other.xml");
                form.Show();
                Get<Button>(form, "cmdSave").PerformClick();
                Assert.Equal("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n<root>\n\t<Music>\n\t\t<Jazz></Jazz>\n\t</Music>\n</root>\n", File.ReadAllText("TagsTree.xml"));
            }
        }
    }
}
