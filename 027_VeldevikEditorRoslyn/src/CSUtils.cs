using System.Collections.Generic;
using System.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace Veldevik.Editor.Roslyn
{
    /// <summary>
    /// Which C# declarations the explorer and the combos show, with their icons and texts.
    /// </summary>
    public static class CSUtils
    {
        /// <summary>
        /// Image index per declaration kind: 0 namespace, 1 class, 2 struct, 3 interface, 4 enum,
        /// 5 delegate, 6 method, 7 property, 8 field, 9 event, 10 enum member.
        /// </summary>
        private static readonly Dictionary<SyntaxKind, int> Images = new Dictionary<SyntaxKind, int>
        {
            [SyntaxKind.NamespaceDeclaration] = 0,
            [SyntaxKind.FileScopedNamespaceDeclaration] = 0,
            [SyntaxKind.ClassDeclaration] = 1,
            [SyntaxKind.RecordDeclaration] = 1,
            [SyntaxKind.StructDeclaration] = 2,
            [SyntaxKind.RecordStructDeclaration] = 2,
            [SyntaxKind.InterfaceDeclaration] = 3,
            [SyntaxKind.EnumDeclaration] = 4,
            [SyntaxKind.DelegateDeclaration] = 5,
            [SyntaxKind.MethodDeclaration] = 6,
            [SyntaxKind.ConstructorDeclaration] = 6,
            [SyntaxKind.DestructorDeclaration] = 6,
            [SyntaxKind.PropertyDeclaration] = 7,
            [SyntaxKind.IndexerDeclaration] = 7,
            [SyntaxKind.FieldDeclaration] = 8,
            [SyntaxKind.EventDeclaration] = 9,
            [SyntaxKind.EventFieldDeclaration] = 9,
            [SyntaxKind.EnumMemberDeclaration] = 10,
        };

        /// <summary>
        /// Whether the node is a declaration to show; <paramref name="imageIndex"/> gets its icon, -1 for none.
        /// </summary>
        public static bool IsValidNode(SyntaxNode node, out int imageIndex)
        {
            return TryGetImage(Images, node.Kind(), out imageIndex);
        }

        public static string GetNodeName(SyntaxNode node)
        {
            switch (node)
            {
                case BaseNamespaceDeclarationSyntax n: return n.Name.ToString();
                case BaseTypeDeclarationSyntax t: return t.Identifier.Text;
                case DelegateDeclarationSyntax d: return d.Identifier.Text;
                case MethodDeclarationSyntax m: return m.Identifier.Text;
                case ConstructorDeclarationSyntax c: return c.Identifier.Text;
                case DestructorDeclarationSyntax d: return "~" + d.Identifier.Text;
                case PropertyDeclarationSyntax p: return p.Identifier.Text;
                case IndexerDeclarationSyntax i: return i.ThisKeyword.Text;
                case EventDeclarationSyntax e: return e.Identifier.Text;
                case BaseFieldDeclarationSyntax f: return string.Join(", ", f.Declaration.Variables.Select(v => v.Identifier.Text));
                case EnumMemberDeclarationSyntax e: return e.Identifier.Text;
                default: return node.Kind().ToString();
            }
        }

        /// <summary>
        /// The name as the combos show it: methods with their parameter lists.
        /// </summary>
        public static string GetFormattedText(SyntaxNode node)
        {
            return GetNodeName(node) + (node is BaseMethodDeclarationSyntax m ? m.ParameterList.ToString() : string.Empty);
        }

        /// <summary>
        /// Looks the kind up in a table of image indexes; -1 for a kind not in it.
        /// </summary>
        internal static bool TryGetImage<TKind>(Dictionary<TKind, int> images, TKind kind, out int imageIndex)
        {
            if (images.TryGetValue(kind, out imageIndex))
                return true;
            imageIndex = -1;
            return false;
        }

        /// <summary>
        /// The class, struct, interface or record that holds the node (or is the node); null outside any.
        /// </summary>
        public static SyntaxNode GetClassNode(SyntaxNode node)
        {
            return node?.AncestorsAndSelf().FirstOrDefault(x => x is TypeDeclarationSyntax);
        }
    }
}
