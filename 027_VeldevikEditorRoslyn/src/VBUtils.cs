using System.Collections.Generic;
using System.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.VisualBasic;
using Microsoft.CodeAnalysis.VisualBasic.Syntax;

namespace Veldevik.Editor.Roslyn
{
    /// <summary>
    /// Which Visual Basic declarations the explorer and the combos show, with their icons and texts.
    /// </summary>
    public static class VBUtils
    {
        /// <summary>
        /// Image index per declaration kind, the same as <see cref="CSUtils"/>'.
        /// </summary>
        private static readonly Dictionary<SyntaxKind, int> Images = new Dictionary<SyntaxKind, int>
        {
            [SyntaxKind.NamespaceBlock] = 0,
            [SyntaxKind.ClassBlock] = 1,
            [SyntaxKind.ModuleBlock] = 1,
            [SyntaxKind.StructureBlock] = 2,
            [SyntaxKind.InterfaceBlock] = 3,
            [SyntaxKind.EnumBlock] = 4,
            [SyntaxKind.DelegateSubStatement] = 5,
            [SyntaxKind.DelegateFunctionStatement] = 5,
            [SyntaxKind.SubBlock] = 6,
            [SyntaxKind.FunctionBlock] = 6,
            [SyntaxKind.ConstructorBlock] = 6,
            [SyntaxKind.PropertyBlock] = 7,
            [SyntaxKind.FieldDeclaration] = 8,
            [SyntaxKind.EventStatement] = 9,
            [SyntaxKind.EnumMemberDeclaration] = 10,
        };

        /// <summary>
        /// Shares the lookup in CSUtils, so a kind missing from the table also gives -1.
        /// </summary>
        public static bool IsValidNode(SyntaxNode node, out int imageIndex)
        {
            return CSUtils.TryGetImage(Images, node.Kind(), out imageIndex);
        }

        public static string GetNodeName(SyntaxNode node)
        {
            switch (node)
            {
                case NamespaceBlockSyntax n: return n.NamespaceStatement.Name.ToString();
                // Covers class, module, structure and interface blocks. Enum blocks are handled by
                // the next case.
                case TypeBlockSyntax t: return t.BlockStatement.Identifier.Text;
                case EnumBlockSyntax e: return e.EnumStatement.Identifier.Text;
                // Sub and Function blocks carry a MethodStatementSyntax holding the name. A
                // constructor block does not, and shows as "New".
                case MethodBlockBaseSyntax m: return m.BlockStatement is MethodStatementSyntax s ? s.Identifier.Text : "New";
                case PropertyBlockSyntax p: return p.PropertyStatement.Identifier.Text;
                case EventStatementSyntax e: return e.Identifier.Text;
                case DelegateStatementSyntax d: return d.Identifier.Text;
                // Takes every name from every declarator, so "Dim a, b As Integer, c As String"
                // gives "a, b, c".
                case FieldDeclarationSyntax f: return string.Join(", ", f.Declarators.SelectMany(d => d.Names).Select(x => x.Identifier.Text));
                case EnumMemberDeclarationSyntax e: return e.Identifier.Text;
                default: return node.Kind().ToString();
            }
        }

        public static string GetFormattedText(SyntaxNode node)
        {
            // ParameterList is null for a method declared without parentheses. Concatenating null
            // leaves just the name.
            return GetNodeName(node) + (node is MethodBlockBaseSyntax m ? m.BlockStatement.ParameterList?.ToString() : string.Empty);
        }

        public static SyntaxNode GetClassNode(SyntaxNode node)
        {
            // Gives the innermost enclosing class, module, structure or interface. Enum blocks
            // don't count, and a null node gives null.
            return node?.AncestorsAndSelf().FirstOrDefault(x => x is TypeBlockSyntax);
        }

        /// <summary>
        /// Adds the node and its descendants of the kinds to the list, parents before children.
        /// </summary>
        public static void GetNodeList(IList<SyntaxNode> list, SyntaxNode root, params SyntaxKind[] kinds)
        {
            // A null root adds nothing, and so does an empty kinds list. The list is appended to
            // and never cleared. DescendantNodesAndSelf walks in document order, which puts
            // parents ahead of their children.
            if (root != null)
                foreach (SyntaxNode node in root.DescendantNodesAndSelf().Where(x => kinds.Contains(x.Kind())))
                    list.Add(node);
        }
    }
}
