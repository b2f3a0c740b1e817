/*
 * Keeps a WinForms TreeView in step with the syntax tree of a Roslyn document and reports
 * double-clicked entries to listeners. UpdateExplorer rebuilds the whole tree. It first captures
 * the expanded paths, the top node and the selected node, then clears the nodes and rebuilds them
 * recursively from the document root. Last, it reapplies the saved state by matching full paths.
 * Each built tree node carries its SyntaxNode in Tag, which the double-click handler passes out
 * through NavigateToNodeRequested. Updates do nothing until a tree is assigned through
 * ExplorerTree.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using RAnalysis = Microsoft.CodeAnalysis;
using RCX = Microsoft.CodeAnalysis.CSharp;
using RVX = Microsoft.CodeAnalysis.VisualBasic;

namespace Veldevik.Editor.Roslyn
{
    /// <include file='Doc/CodeExplorer.xml' path='CodeExplorer/class[@name="CodeExplorer"]/*'/>
    public class CodeExplorer
    {
        private TreeView explorerTreeView;
        /// <summary>
        /// Full path of the selected node, captured by BeforeRefresh and matched by AfterRefresh;
        /// empty when nothing was selected.
        /// </summary>
        private string selectedNode = string.Empty;
        /// <summary>
        /// Full path of the first visible node, saved and restored the same way so the scroll
        /// position survives a rebuild.
        /// </summary>
        private string topNode = string.Empty;

        /// <include file='Doc/CodeExplorer.xml' path='CodeExplorer/NavigateToNodeRequested/*'/>
        public event EventHandler<NavigateToNodeRequestedEventArgs> NavigateToNodeRequested;
     
        /// <include file='Doc/CodeExplorer.xml' path='CodeExplorer/ExplorerTree/*'/>
        public TreeView ExplorerTree
        {
            get
            {
                return explorerTreeView;
            }

            set
            {
                // Unhooking the previous tree first stops it from raising navigation after it is
                // replaced; assigning the same tree again still ends with exactly one
                // subscription.
                if (explorerTreeView != null)
                {
                    explorerTreeView.NodeMouseDoubleClick -= ExplorerTreeView_NodeMouseDoubleClick;
                }

                explorerTreeView = value;

                if (explorerTreeView != null)
                {
                    explorerTreeView.NodeMouseDoubleClick += ExplorerTreeView_NodeMouseDoubleClick;
                }
            }
        }

        /// <include file='Doc/CodeExplorer.xml' path='CodeExplorer/UpdateExplorer/*'/>
        public void UpdateExplorer(object document)
        {
            // Without an assigned tree there is nothing to rebuild, so updates are ignored until
            // ExplorerTree is set.
            if (explorerTreeView == null)
            {
                return;
            }

            BuildSyntaxTree(document, explorerTreeView);
        }

        private void ExplorerTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            TreeNode node = e.Node;

            // Tag holds the SyntaxNode stored by BuildNode; nodes without one raise no event.
            if (node != null && node.Tag != null)
            {
                NavigateToNodeRequested?.Invoke(this, new NavigateToNodeRequestedEventArgs(node.Tag));
            }
        }

        private void BeforeRefresh(IList<string> list, TreeNodeCollection nodes)
        {
            // Only expanded nodes are descended into, so an expanded child under a collapsed
            // parent is not recorded and comes back collapsed.
            foreach (TreeNode node in nodes)
            {
                if (node.IsExpanded)
                {
                    list.Add(node.FullPath);
                    BeforeRefresh(list, node.Nodes);
                }
            }
        }

        private void BeforeRefresh(IList<string> list)
        {
            topNode = explorerTreeView.TopNode != null ? explorerTreeView.TopNode.FullPath : string.Empty;
            selectedNode = explorerTreeView.SelectedNode != null ? explorerTreeView.SelectedNode.FullPath : string.Empty;
            // Clearing keeps paths from an earlier refresh from expanding nodes again.
            list.Clear();
            BeforeRefresh(list, explorerTreeView.Nodes);
        }

        private void AfterRefresh(IList<string> list, TreeNodeCollection nodes, ref TreeNode selNode, ref TreeNode treeNode)
        {
            foreach (TreeNode node in nodes)
            {
                string path = node.FullPath;

                // The first node whose full path matches wins. Full paths are built from display
                // text of kind plus name, so two same-kind members with the same name share a path
                // and only the first is restored.
                if (selNode == null && path == selectedNode)
                {
                    selNode = node;
                }

                if (treeNode == null && path == topNode)
                {
                    treeNode = node;
                }

                // Leaf nodes are skipped because expanding them has no effect.
                if (node.Nodes.Count > 0 && list.IndexOf(path) >= 0)
                {
                    node.Expand();
                }

                AfterRefresh(list, node.Nodes, ref selNode, ref treeNode);
            }
        }

        private void AfterRefresh(IList<string> list)
        {
            TreeNode topNodeRestored = null;
            TreeNode selNodeRestored = null;
            AfterRefresh(list, explorerTreeView.Nodes, ref selNodeRestored, ref topNodeRestored);
            // Assigned even when no match was found, so a selection whose node vanished ends as no
            // selection.
            explorerTreeView.SelectedNode = selNodeRestored;

            if (topNodeRestored != null)
            {
                topNodeRestored.EnsureVisible();
            }
        }

        private bool IsNodeExist(TreeNodeCollection nodes, string nodeName)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Text == nodeName)
                {
                    return true;
                }

                if (IsNodeExist(node.Nodes, nodeName))
                {
                    return true;
                }
            }

            return false;
        }

        private bool IsCSharpNode(RAnalysis.SyntaxNode snode)
        {
            return RCX.CSharpExtensions.Kind(snode) != 0;
        }

        private void BuildNode(TreeNodeCollection nodes, RAnalysis.SyntaxNode snode)
        {
            TreeNode nde = null;

            int index = -1;

            // A non-zero C# kind marks a C# node; anything else is handled as Visual Basic.
            bool isCSarp = IsCSharpNode(snode);

            // The validity check also supplies the image index used for the node's icon.
            bool isvalid = (isCSarp) ?
                CSUtils.IsValidNode(snode, out index) : VBUtils.IsValidNode(snode, out index);

            if (isvalid)
            {
                string nodeName = isCSarp ?
                    CSUtils.GetNodeName(snode) : VBUtils.GetNodeName(snode);

                // Example: a C# node of kind ClassDeclaration named Foo is shown as
                // ClassDeclaration : Foo; Visual Basic kind names come from casting RawKind.
                string display = (isCSarp) ?
                    RCX.CSharpExtensions.Kind(snode).ToString() + " : " + nodeName :
                    ((RVX.SyntaxKind)snode.RawKind).ToString() + " : " + nodeName;

                nde = nodes.Add(nodeName);
                nde.Text = display;
                nde.ImageIndex = index;
                nde.SelectedImageIndex = index;
                nde.Tag = snode;
            }

            // Children of a rejected node go into the collection the rejected node would have
            // used, so skipped syntax levels are flattened away without hiding their descendants.
            foreach (RAnalysis.SyntaxNode child in snode.ChildNodes())
            {
                BuildNode(nde == null ? nodes : nde.Nodes, child);
            }
        }

        private void BuildSyntaxTree(object document, TreeView treeView)
        {
            IList<string> expandedList = new List<string>();

            // BeginUpdate precedes the state capture and EndUpdate follows the restore in finally,
            // so even the early return after a failed model load restores state and resumes
            // drawing.
            treeView.BeginUpdate();
            BeforeRefresh(expandedList);

            try
            {
                // Clearing happens before the type check, so a non-Document argument leaves the
                // tree empty.
                treeView.Nodes.Clear();
                RAnalysis.Document doc = document as RAnalysis.Document;
                if (doc != null)
                {
                    RAnalysis.SemanticModel semanticModel;
                    RAnalysis.SyntaxTree syntaxTree;

                    if (!GetModel(doc, out semanticModel, out syntaxTree))
                    {
                        return;
                    }

                    RAnalysis.SyntaxNode root = syntaxTree.GetRoot();
                    BuildNode(treeView.Nodes, root);
                }
            }
            finally
            {
                AfterRefresh(expandedList);
                treeView.EndUpdate();
            }
        }

        private bool GetModel(
            RAnalysis.Document document, out RAnalysis.SemanticModel model, out RAnalysis.SyntaxTree tree)
        {
            bool success = false;
            model = null;
            tree = null;

            if (document != null)
            {
                // Blocks on both async calls; success needs both results non-null, and a null
                // document also reaches the trace.
                model = document.GetSemanticModelAsync().Result;
                tree = document.GetSyntaxTreeAsync().Result;
                success = model != null && tree != null;
            }

            if (!success)
            {
                Trace.TraceError("Failed try to get semantic model and syntax tree");
            }

            return success;
        }
    }
}
