// Stand-in for the Infragistics tree (no registry serves it), written from the code's use:
// a composite control over a WinForms TreeView with a check box on every node.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public enum NodeStyle { CheckBox }
    public enum ScrollBounds { ScrollToFill }
    public enum ShowExpansionIndicator { CheckOnDisplay }

    public class Override
    {
        public NodeStyle NodeStyle { get; set; }
        public ShowExpansionIndicator ShowExpansionIndicator { get; set; }
    }

    public delegate void BeforeCheckEventHandler(object sender, BeforeCheckEventArgs e);

    /// <summary>Raised before a node's check state changes; the node still has its old state.</summary>
    public class BeforeCheckEventArgs : CancelEventArgs
    {
        public BeforeCheckEventArgs(UltraTreeNode node, CheckState newValue) { TreeNode = node; NewValue = newValue; }
        public UltraTreeNode TreeNode { get; private set; }
        public CheckState NewValue { get; private set; }
    }

    public class UltraTreeNode
    {
        internal readonly TreeNode Node = new TreeNode();
        private CheckState state;

        public UltraTreeNode()
        {
            Node.Tag = this;
            Nodes = new TreeNodesCollection(Node.Nodes);
        }

        public string Key { get { return Node.Name; } set { Node.Name = value; } }
        public string Text { get { return Node.Text; } set { Node.Text = value; } }
        public TreeNodesCollection Nodes { get; private set; }
        public UltraTreeNode Parent { get { return Node.Parent == null ? null : Node.Parent.Tag as UltraTreeNode; } }
        public bool HasNodes { get { return Node.Nodes.Count > 0; } }

        public bool Expanded
        {
            get { return Node.IsExpanded; }
            set { if (value) Node.Expand(); else Node.Collapse(); }
        }

        /// <summary>Setting it raises the tree's BeforeCheck first, as a click does.</summary>
        public CheckState CheckedState
        {
            get { return state; }
            set
            {
                if (value == state) return;
                InnerTree tree = Node.TreeView as InnerTree;
                if (tree != null)
                {
                    BeforeCheckEventArgs e = new BeforeCheckEventArgs(this, value);
                    tree.Owner.RaiseBeforeCheck(e);
                    if (e.Cancel || value == state) return;
                }
                state = value;
                bool quiet = tree != null && tree.Quiet;
                if (tree != null) tree.Quiet = true;
                // A WinForms TreeView check box has only two states, so Indeterminate shows here
                // as an empty box, whereas the library's tree draws a third, indeterminate state.
                try { Node.Checked = state == CheckState.Checked; }
                finally { if (tree != null) tree.Quiet = quiet; }
            }
        }
    }

    public class TreeNodesCollection : IEnumerable
    {
        private readonly TreeNodeCollection nodes;
        internal TreeNodesCollection(TreeNodeCollection nodes) { this.nodes = nodes; }

        public void Add(UltraTreeNode node) { nodes.Add(node.Node); }

        public UltraTreeNode Add(string key, string text)
        {
            UltraTreeNode node = new UltraTreeNode();
            node.Key = key;
            node.Text = text;
            Add(node);
            return node;
        }

        public void Clear() { nodes.Clear(); }

        public IEnumerator GetEnumerator()
        {
            foreach (TreeNode node in nodes) yield return (UltraTreeNode)node.Tag;
        }
    }

    /// <summary>The TreeView inside an UltraTree: a click on a check box goes through UltraTreeNode.CheckedState.</summary>
    internal class InnerTree : TreeView
    {
        internal readonly UltraTree Owner;
        internal bool Quiet;

        /// <summary>
        /// Every node gets a check box whatever Override.NodeStyle holds, whereas in the library
        /// the node style decides whether check boxes are drawn.
        /// </summary>
        internal InnerTree(UltraTree owner) { Owner = owner; CheckBoxes = true; Dock = DockStyle.Fill; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Owner.RaiseMouseDown(e); // before the TreeView's own handling toggles a check box
            base.OnMouseDown(e);
        }

        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            if (Quiet) return; // the node's state is already set
            e.Cancel = true;
            UltraTreeNode node = e.Node.Tag as UltraTreeNode;
            if (node != null)
                node.CheckedState = node.CheckedState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
        }
    }

    public class UltraTree : Control, ISupportInitialize
    {
        private readonly InnerTree tree;

        public UltraTree()
        {
            tree = new InnerTree(this);
            Controls.Add(tree);
            Nodes = new TreeNodesCollection(tree.Nodes);
            Override = new Override();
        }

        public event BeforeCheckEventHandler BeforeCheck;

        public TreeNodesCollection Nodes { get; private set; }
        public Override Override { get; set; }
        /// <summary>
        /// These colours and the scroll bounds are only stored here and change nothing on screen,
        /// unlike in the library's tree.
        /// </summary>
        public Color ImageTransparentColor { get; set; }
        public Color NodeConnectorColor { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public bool ShowRootLines { get { return tree.ShowRootLines; } set { tree.ShowRootLines = value; } }

        public void BeginInit() { }
        public void EndInit() { }

        internal void RaiseBeforeCheck(BeforeCheckEventArgs e)
        {
            if (BeforeCheck != null) BeforeCheck(this, e);
        }

        internal void RaiseMouseDown(MouseEventArgs e)
        {
            OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + tree.Left, e.Y + tree.Top, e.Delta));
        }
    }
}
