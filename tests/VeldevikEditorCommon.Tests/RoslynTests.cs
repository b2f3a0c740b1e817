using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Text;
using Veldevik.Editor.Roslyn;
using Xunit;

namespace Veldevik.Editor.Common.Tests
{
    public class RoslynTests
    {
        private const string CSharp = "namespace N\n{\n    class B\n    {\n        int f;\n        void M(int a) { }\n        void A() { }\n    }\n    class A { }\n}\n";

        private static Document CreateDocument(string language, string text)
        {
            var project = new AdhocWorkspace().AddProject("p", language);
            // The file name's extension has to match the language, so Visual Basic documents get
            // "a.vb".
            return project.AddDocument(language == LanguageNames.CSharp ? "a.cs" : "a.vb", SourceText.From(text));
        }

        [Fact]
        public void CodeExplorerFillsTheTreeAndAsksToNavigateOnDoubleClick()
        {
            var tree = new ClickTree();
            var explorer = new CodeExplorer { ExplorerTree = tree };
            object requested = null;
            explorer.NavigateToNodeRequested += (s, e) => requested = e.Node;
            explorer.UpdateExplorer(CreateDocument(LanguageNames.CSharp, CSharp));
            // Single() also checks that the namespace is the only top-level node.
            TreeNode ns = tree.Nodes.Cast<TreeNode>().Single();
            Assert.Equal("NamespaceDeclaration : N", ns.Text);
            TreeNode b = ns.Nodes[0];
            // Member nodes keep source order, unlike the member combo below.
            Assert.Equal(new[] { "FieldDeclaration : f", "MethodDeclaration : M", "MethodDeclaration : A" }, b.Nodes.Cast<TreeNode>().Select(x => x.Text));
            // Only a left double-click asks for navigation, so this one must leave requested null.
            tree.DoubleClickNode(b.Nodes[1], MouseButtons.Right);
            Assert.Null(requested);
            tree.DoubleClickNode(b.Nodes[1], MouseButtons.Left);
            // The event carries the node's Tag, not the TreeNode itself.
            Assert.Same(b.Nodes[1].Tag, requested);
        }

        [Fact]
        public void CodeExplorerKeepsTheSelectionOverRefreshes()
        {
            var tree = new TreeView();
            var explorer = new CodeExplorer { ExplorerTree = tree };
            explorer.UpdateExplorer(CreateDocument(LanguageNames.CSharp, CSharp));
            // Index 1 under B is M, because f comes first.
            tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[1];
            // Without f, M moves to index 0, yet the selection still lands on it.
            explorer.UpdateExplorer(CreateDocument(LanguageNames.CSharp, CSharp.Replace("int f;", "")));
            Assert.Equal("MethodDeclaration : M", tree.SelectedNode.Text);
            // No node of the new Visual Basic tree matches M, so the selection is cleared.
            explorer.UpdateExplorer(CreateDocument(LanguageNames.VisualBasic, "Class C\nEnd Class\n"));
            Assert.Null(tree.SelectedNode);
            explorer.UpdateExplorer(CreateDocument(LanguageNames.VisualBasic, "Class C\nEnd Class\n"));
            Assert.Equal("ClassBlock : C", tree.Nodes[0].Text);
        }

        [Fact]
        public void CodeUtilsFillsTheCombosAndSelectsTheItemsAtTheCaret()
        {
            var document = CreateDocument(LanguageNames.CSharp, CSharp);
            var classes = new ComboBox();
            var members = new ComboBox();
            CodeUtils.FillClasses(classes, document, new Point(12, 5));
            // Sorted by name, although B is declared first.
            Assert.Equal(new[] { "A", "B" }, classes.Items.Cast<object>().Select(CodeUtils.FormatText));
            Assert.Equal("B", CodeUtils.FormatText(classes.SelectedItem));
            CodeUtils.FillMethods(members, document, new Point(12, 5), classes);
            Assert.Equal(new[] { "A()", "f", "M(int a)" }, members.Items.Cast<object>().Select(CodeUtils.FormatText));
            Assert.Equal("M(int a)", CodeUtils.FormatText(members.SelectedItem));
            // The caret sits inside a member, so the combo uses the normal text colour.
            Assert.Equal(SystemColors.WindowText, members.ForeColor);
            Assert.True(CodeUtils.SelectItem(members, document, out Point position));
            Assert.Equal(new Point(8, 5), position);
            CodeUtils.FillMethods(members, document, new Point(0, 0), classes);
            // At (0, 0) the caret is in no member, and the combo turns gray.
            Assert.Equal(Color.Gray, members.ForeColor);
        }

        [Fact]
        public void CodeUtilsListsVisualBasicMembers()
        {
            var document = CreateDocument(LanguageNames.VisualBasic, "Class C\n    Sub S(x As Integer)\n    End Sub\n    Property P As Integer\nEnd Class\n");
            var classes = new ComboBox();
            var members = new ComboBox();
            CodeUtils.FillClasses(classes, document, new Point(4, 1));
            CodeUtils.FillMethods(members, document, new Point(4, 1), classes);
            Assert.Equal("C", CodeUtils.FormatText(classes.SelectedItem));
            Assert.Equal("S(x As Integer)", CodeUtils.FormatText(members.SelectedItem));
        }

        /// <summary>
        /// Makes the protected OnNodeMouseDoubleClick callable, with a click count of 2.
        /// </summary>
        private class ClickTree : TreeView
        {
            public void DoubleClickNode(TreeNode node, MouseButtons button) =>
                OnNodeMouseDoubleClick(new TreeNodeMouseClickEventArgs(node, button, 2, 0, 0));
        }
    }
}
