/*
 * Fills and paints the navigation combo boxes of a code editor from Roslyn documents: target
 * frameworks, type declarations and members. Points passed in and returned hold a zero-based
 * column in X and line in Y, converted to absolute text offsets through the document's loaded
 * SourceText and back. FillClasses collects type declarations, and FillMethods collects members of
 * the type at the caret or of the class combo's selection. Both then select the entry enclosing
 * the caret by walking parent nodes. Language is decided per node, with C# nodes going to CSUtils
 * and the rest to VBUtils.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using RAnalysis = Microsoft.CodeAnalysis;
using RCX = Microsoft.CodeAnalysis.CSharp;
using RVX = Microsoft.CodeAnalysis.VisualBasic;

using Veldevik.Common;
using Veldevik.Common.Projects.DotNet;

namespace Veldevik.Editor.Roslyn
{
    /// <include file='Doc/CodeUtils.xml' path='CodeExplorer/class[@name="CodeUtils"]/*'/>
    public class CodeUtils
    {
        /// <summary>
        /// Width cap for the icon drawn at the left of each DrawItem entry: 16 passed through
        /// DisplayScaling.AutoScale.
        /// </summary>
        private static readonly int ImageSize = DisplayScaling.AutoScale(16);

        /// <include file='Doc/CodeUtils.xml' path='CodeExplorer/FillFrameworks/*'/>
        public static void FillFrameworks(ComboBox comboBox, IList<TargetFramework> frameworks)
        {
            // Index of the first sorted framework whose OS is null or contains windows; -1 until
            // one is found.
            int windowsItem = -1;

            comboBox.BeginUpdate();

            try
            {
                comboBox.Items.Clear();
                if (frameworks != null)
                {
                    // Sorted by display name before adding, so the default choice is the
                    // alphabetically first match.
                    List<TargetFramework> list = frameworks
                        .OrderBy(x => x.DisplayName).ToList();
                    foreach (TargetFramework fw in list)
                    {
                        comboBox.Items.Add(fw);
                        if (windowsItem == -1)
                        {
                            // Contains is an ordinal, case-sensitive substring test here; a null
                            // OS also counts as a match.
                            if (fw.OS == null || fw.OS.Contains("windows"))
                            {
                                windowsItem = comboBox.Items.Count - 1;
                            }
                        }
                    }
                }
            }
            finally
            {
                comboBox.EndUpdate();
            }

            if (comboBox.Items.Count > 0)
            {
                // Example: sorted items android then windows give windowsItem 1, which is
                // selected; with no match, or a match at index 0, the first item is chosen.
                comboBox.SelectedIndex = windowsItem > 0 ? windowsItem : 0;
            }
        }

        /// <include file='Doc/CodeUtils.xml' path='CodeExplorer/FillClasses/*'/>
        public static void FillClasses(ComboBox comboBox, object document, Point position)
        {
            comboBox.BeginUpdate();

            try
            {
                // Items are cleared first, so a non-Document argument or a failed model load
                // leaves the combo empty.
                comboBox.Items.Clear();

                RAnalysis.Document doc = document as RAnalysis.Document;
                if (doc != null)
                {
                    IList<RAnalysis.SyntaxNode> list = new List<RAnalysis.SyntaxNode>();

                    RAnalysis.SemanticModel semanticModel;
                    RAnalysis.SyntaxTree syntaxTree;
                    
                    bool success = CodeUtils.GetModel(doc, out semanticModel, out syntaxTree);

                    if (success)
                    {
                        RAnalysis.SyntaxNode root = syntaxTree.GetRoot();    
                        
                        bool isCSarp = IsCSharpNode(root);

                        if (isCSarp)
                        {
                            // GetNodeList searches the whole tree, so nested types are listed
                            // alongside top-level ones.
                            GetNodeList(list, root,
                                RCX.SyntaxKind.ClassDeclaration,
                                RCX.SyntaxKind.StructDeclaration,
                                RCX.SyntaxKind.InterfaceDeclaration);
                        }
                        else
                        {
                            VBUtils.GetNodeList(list, root,
                                RVX.SyntaxKind.ClassBlock,
                                RVX.SyntaxKind.StructureBlock,
                                RVX.SyntaxKind.InterfaceBlock);
                        }

                        // Sorted by the same formatted text the draw code shows, so the list reads
                        // alphabetically rather than in document order.
                        foreach (RAnalysis.SyntaxNode item in list.OrderBy(x => isCSarp ? CSUtils.GetFormattedText(x) : VBUtils.GetFormattedText(x)))
                        {
                            comboBox.Items.Add(item);
                        }
                    }

                    // Runs even when the model failed; with no items it only greys the text.
                    UpdateClasses(comboBox, doc, position);
                }
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        /// <include file='Doc/CodeUtils.xml' path='CodeExplorer/FillMethods/*'/>
        public static void FillMethods(
            ComboBox comboBox, object document, Point position, ComboBox classCombo)
        {
            comboBox.BeginUpdate();

            try
            {
                comboBox.Items.Clear();

                RAnalysis.Document doc = document as RAnalysis.Document;
                if (doc != null)
                {
                    IList<RAnalysis.SyntaxNode> list = new List<RAnalysis.SyntaxNode>();

                    RAnalysis.SemanticModel semanticModel;
                    RAnalysis.SyntaxTree syntaxTree;
                    bool success = CodeUtils.GetModel(doc, out semanticModel, out syntaxTree);

                    if (success)
                    {
                        RAnalysis.SyntaxNode root = syntaxTree.GetRoot();

                        bool isCSarp = IsCSharpNode(root);

                        // The type enclosing the caret takes priority; GetNode returns null when
                        // the position cannot be resolved, leaving the fallback below.
                        RAnalysis.SyntaxNode classNode = isCSarp ?
                            CSUtils.GetClassNode(GetNode(doc, position)) :
                            VBUtils.GetClassNode(GetNode(doc, position));
                        
                        // The fallback only finds an item after FillClasses has filled that combo;
                        // if both sources are null, the list stays empty.
                        if (classNode == null && classCombo != null)
                        {
                            classNode = classCombo.SelectedItem as RAnalysis.SyntaxNode;
                        }

                        if (isCSarp)
                        {
                            // Recursion continues inside matches, so members of nested types also
                            // appear; the type node itself is not of a listed kind and is not
                            // added.
                            GetNodeList(list, classNode,
                                RCX.SyntaxKind.MethodDeclaration,
                                RCX.SyntaxKind.ConstructorDeclaration,
                                RCX.SyntaxKind.DestructorDeclaration,
                                RCX.SyntaxKind.FieldDeclaration,
                                RCX.SyntaxKind.PropertyDeclaration,
                                RCX.SyntaxKind.EventDeclaration,
                                RCX.SyntaxKind.EventFieldDeclaration,
                                RCX.SyntaxKind.EnumDeclaration);
                        }
                        else
                        {
                            VBUtils.GetNodeList(list, classNode,
                                RVX.SyntaxKind.SubBlock,
                                RVX.SyntaxKind.FunctionBlock,
                                RVX.SyntaxKind.ConstructorBlock,
                                RVX.SyntaxKind.FieldDeclaration,
                                RVX.SyntaxKind.PropertyBlock,
                                RVX.SyntaxKind.EventStatement,
                                RVX.SyntaxKind.EnumBlock);
                        }

                        foreach (RAnalysis.SyntaxNode item in list.OrderBy(x => isCSarp ? CSUtils.GetFormattedText(x) : VBUtils.GetFormattedText(x)))
                        {
                            comboBox.Items.Add(item);
                        }
                    }

                    // Preselects the member enclosing the caret among the items just added.
                    UpdateMethods(comboBox, doc, position);
                }
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        /// <include file='Doc/CodeUtils.xml' path='CodeExplorer/NavigateClasses/*'/>
        public static void NavigateClasses(ComboBox comboBox, object document, Point position)
        {
            RAnalysis.Document doc = document as RAnalysis.Document;
            if (doc == null)
            {
                return;
            }

            comboBox.BeginUpdate();

            try
            {
                // Only the selection changes; the item list from the last FillClasses is kept.
                UpdateClasses(comboBox, doc, position);
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        /// <include file='Doc/CodeUtils.xml' path='CodeExplorer/NavigateMethods/*'/>
        public static void NavigateMethods(
            ComboBox comboBox, object document, Point position, ComboBox classComboBox)
        {
            RAnalysis.Document doc = document as RAnalysis.Document;
            if (doc == null)
            {
                return;
            }

            comboBox.BeginUpdate();

            try
            {
                // The member list depends on which type encloses the caret, so it is rebuilt
                // rather than only reselected.
                FillMethods(comboBox, doc, position, classComboBox);
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        /// <include file='Doc/CodeUtils.xml' path='CodeExplorer/DrawFrameworkItem/*'/>
        public static void DrawFrameworkItem(ComboBox comboBox, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= comboBox.Items.Count)
            {
                return;
            }

            // Background and focus rectangle are drawn for every valid index, even when the item
            // is not a TargetFramework and no text follows.
            e.DrawBackground();

            bool disabled = (e.State &
                    DrawItemState.Disabled) != 0;

            bool focus = (e.State &
                    DrawItemState.Focus) != 0 &&
                    (e.State & DrawItemState.NoFocusRect) == 0;

            bool selected = (e.State &
                    DrawItemState.Selected) != 0;

            if (focus)
            {
                e.DrawFocusRectangle();
            }

            object item = comboBox.Items[e.Index];

            string text = string.Empty;

            TargetFramework tf = item as TargetFramework;

            if (tf != null)
            {
                text = tf.DisplayName;

                Rectangle rect = new Rectangle(
                        0,
                        e.Bounds.Top,
                        e.Bounds.Width,
                        e.Bounds.Height);

                // Equality rather than a flag test means the highlight fill applies only when
                // HotLight is the sole state bit.
                if (e.State == DrawItemState.HotLight)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                }

                Brush brush = new SolidBrush(comboBox.ForeColor);

                // Disabled takes precedence over selected; otherwise the combo's foreground color
                // is used.
                if (disabled)
                {
                    brush = Brushes.Gray;
                }
                else if (selected)
                {
                    brush = SystemBrushes.HighlightText;
                }

                e.Graphics.DrawString(text, comboBox.Font, brush, rect);
            }
        }

        /// <include file='Doc/CodeUtils.xml' path='CodeExplorer/DrawItem/*'/>
        public static void DrawItem(ComboBox comboBox, DrawItemEventArgs e, ImageList images)
        {
            if (e.Index < 0 || e.Index >= comboBox.Items.Count)
            {
                return;
            }

            e.DrawBackground();

            bool disabled = (e.State &
                    DrawItemState.Disabled) != 0;

            bool focus = (e.State &
                    DrawItemState.Focus) != 0 &&
                    (e.State & DrawItemState.NoFocusRect) == 0;

            bool selected = (e.State &
                    DrawItemState.Selected) != 0;

            if (focus)
            {
                e.DrawFocusRectangle();
            }

            object item = comboBox.Items[e.Index];

            string text = string.Empty;

            RAnalysis.SyntaxNode snode = item as RAnalysis.SyntaxNode;

            if (snode != null)
            {
                bool isCSarp = IsCSharpNode(snode);

                // Same formatter as the sort in FillClasses and FillMethods, so the drawn text
                // matches the item order.
                text = isCSarp ?
                    CSUtils.GetFormattedText(snode) : VBUtils.GetFormattedText(snode); ;

                // Example: Bounds at Left 0 with Width 200 and ImageSize 16 give an icon box 16
                // wide and a text box starting at 17 with width 183.
                Rectangle imageRect = new Rectangle(
                        e.Bounds.Left,
                        e.Bounds.Top,
                        Math.Min(e.Bounds.Width, ImageSize),
                        e.Bounds.Height);

                Rectangle textRect = new Rectangle(
                        imageRect.Right + 1,
                        e.Bounds.Top,
                        e.Bounds.Width - imageRect.Right - 1,
                        e.Bounds.Height);

                if (e.State == DrawItemState.HotLight)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                }

                // IsValidNode is called here only for the image index it writes; its result is
                // ignored.
                int index = 0;
                if (isCSarp)
                {
                    CSUtils.IsValidNode(snode, out index);
                }
                else
                {
                    VBUtils.IsValidNode(snode, out index);
                }

                // An index of -1 or past the image list draws no icon, and the text box stays
                // where it is.
                if (index >= 0 && index < images.Images.Count)
                {
                    e.Graphics.DrawImage(images.Images[index], imageRect);
                }

                Brush brush = new SolidBrush(comboBox.ForeColor);

                if (disabled)
                {
                    brush = Brushes.Gray;
                }
                else if (selected)
                {
                    brush = SystemBrushes.HighlightText;
                }

                e.Graphics.DrawString(text, comboBox.Font, brush, textRect);
            }
        }

        /// <include file='Doc/CodeUtils.xml' path='CodeExplorer/GetSelectedFramework/*'/>
        public static TargetFramework GetSelectedFramework(ComboBox comboBox)
        {
            object selItem = comboBox.SelectedItem;
            if (selItem != null)
            {
                // Anything that is not a TargetFramework yields null, the same as no selection.
                if (selItem is TargetFramework)
                {
                    return selItem as TargetFramework;
                }
            }

            return null;
        }

        /// <include file='Doc/CodeUtils.xml' path='CodeExplorer/GetSelectedPosition/*'/>
        public static Point GetSelectedPosition(ComboBox comboBox, object document)
        {
            RAnalysis.SyntaxNode snode = comboBox.SelectedItem as RAnalysis.SyntaxNode;

            if (snode != null)
            {
                Point point = Point.Empty;
                if (GetPositionFromPos(
                    document as RAnalysis.Document, snode.SpanStart, out point))
                {
                    return point;
                }
            }

            return Point.Empty;
        }

        /// <include file='Doc/CodeUtils.xml' path='CodeExplorer/GetPosition/*'/>
        public static bool GetPosition(object node, object document, out Point point)
        {
            point = Point.Empty;

            if (node is RAnalysis.SyntaxNode)
            {
                // SpanStart excludes leading trivia, so the point lands on the node's first token
                // rather than on comments or indentation before it.
                if (GetPositionFromPos(
                    document as RAnalysis.Document,
                    (node as RAnalysis.SyntaxNode).SpanStart,
                    out point))
                {
                    return true;
                }
            }

            return false;
        }

        /// <include file='Doc/CodeUtils.xml' path='CodeExplorer/FormatText/*'/>
        public static string FormatText(object item)
        {
            RAnalysis.SyntaxNode snode = item as RAnalysis.SyntaxNode;

            if (snode != null)
            {
                if (!IsCSharpNode(snode))
                {
                    return VBUtils.GetFormattedText(snode);
                }
                else
                {
                    return CSUtils.GetFormattedText(snode);
                }
            }

            // Anything that is not a SyntaxNode gives null.
            return null;
        }

        /// <include file='Doc/CodeUtils.xml' path='CodeExplorer/SelectItem/*'/>
        public static bool SelectItem(ComboBox comboBox, object document, out Point position)
        {
            position = Point.Empty;

            RAnalysis.Document doc = document as RAnalysis.Document;
            if (doc != null)
            {
                object selItem = comboBox.SelectedItem;
                if (selItem != null && selItem is RAnalysis.SyntaxNode)
                {
                    RAnalysis.SyntaxNode snode =
                        (RAnalysis.SyntaxNode)selItem;
                    // Same conversion as GetSelectedPosition, but success is reported separately
                    // and a non-Document argument returns false.
                    return GetPositionFromPos(doc, snode.SpanStart, out position);
                }
            }

            return false;
        }

       
        private static bool IsCSharpNode(RAnalysis.SyntaxNode node)
        {
            // CSharpExtensions.Kind yields zero for nodes of another language, so a non-zero kind
            // identifies C#.
            return RCX.CSharpExtensions.Kind(node) != 0;
        }

        private static void UpdateClasses(
            ComboBox comboBox,
            RAnalysis.Document document, Point position)
        {
            int index = -1;
            // Starts at the node found at the caret and climbs parents until one is an item of the
            // combo.
            RAnalysis.SyntaxNode node = GetNode(document, position);
            while (node != null)
            {
                // Example: with the caret in a method body of class Foo, the statement, the method
                // and then Foo's declaration are tried in turn, and Foo's index ends the loop.
                index = comboBox.Items.IndexOf(node);
                if (index >= 0)
                {
                    break;
                }

                node = node.Parent;
            }

            if (index >= 0)
            {
                comboBox.SelectedIndex = index;
                comboBox.ForeColor = SystemColors.WindowText;
            }
            else
            {
                // Grey text marks that the caret is outside every listed entry while the first
                // item is still shown.
                if (comboBox.Items.Count > 0)
                {
                    comboBox.SelectedIndex = 0;
                }

                comboBox.ForeColor = Color.Gray;
            }
        }

        private static void UpdateMethods(ComboBox control,
            RAnalysis.Document document, Point position)
        {
            // Unlike UpdateClasses, a null document is checked here; the parent walk and grey
            // fallback are otherwise the same.
            if (document != null)
            {
                int current = -1;
                RAnalysis.SyntaxNode node = GetNode(document, position);

                while (node != null)
                {
                    current = control.Items.IndexOf(node);
                    if (current >= 0)
                    {
                        break;
                    }

                    node = node.Parent;
                }

                if (current >= 0)
                {
                    control.SelectedIndex = current;
                    control.ForeColor = SystemColors.WindowText;
                }
                else
                {
                    if (control.Items.Count > 0)
                    {
                        control.SelectedIndex = 0;
                    }

                    control.ForeColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Gets the syntax semantic.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="model">The model.</param>
        /// <param name="tree">The tree.</param>
        /// <returns>true if success, false if not.</returns>
        private static bool GetModel(
            RAnalysis.Document document, out RAnalysis.SemanticModel model, out RAnalysis.SyntaxTree tree)
        {
            bool success = false;
            model = null;
            tree = null;

            if (document != null)
            {
                // Blocks on both async results; a null document or either null result is traced
                // and reported as failure.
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

        private static RAnalysis.SyntaxNode GetNode(
            RAnalysis.Document document, Point position)
        {
            RAnalysis.SemanticModel semanticModel;
            RAnalysis.SyntaxTree syntaxTree;

            if (!GetModel(document, out semanticModel, out syntaxTree))
            {
                return null;
            }

            RAnalysis.SyntaxNode root = syntaxTree.GetRoot();

            // pos is -1 when the text is not loaded or the point is out of range, which the check
            // below catches.
            int pos = GetPosFromPosition(document, position);

            // A position equal to Span.End is accepted, so a caret after the last token still
            // resolves.
            if (pos < 0 || pos > root.Span.End)
            {
                return null;
            }

            RAnalysis.Text.TextSpan span = new RAnalysis.Text.TextSpan(pos, 0);

            // A zero-length span finds the node containing the position; passing false for ties
            // picks the outermost among nodes sharing the same span.
            return root.FindNode(span, getInnermostNodeForTie: false, findInsideTrivia: false);
        }

        private static RAnalysis.Text.SourceText GetDocumentText(
            RAnalysis.Document document)
        {
            RAnalysis.Text.SourceText text;

            // TryGetText succeeds only when the text is already available, so a document whose
            // text is not loaded yields null.
            if (document == null || !document.TryGetText(out text))
            {
                return null;
            }

            return text;
        }

        private static int GetPosFromPosition(
            RAnalysis.Document document, Point position)
        {
            RAnalysis.Text.SourceText text = GetDocumentText(document);

            // Y is the zero-based line and X the column; the line is range-checked here, the
            // column only through the length check below.
            if (text != null && position.Y >= 0 && position.Y < text.Lines.Count)
            {
                int pos = text.Lines.GetPosition(
                          new RAnalysis.Text.LinePosition(
                              position.Y, position.X));

                // Offsets beyond the text length are rejected and reported as -1.
                if (pos >= 0 && pos <= text.Length)
                {
                    return pos;
                }
            }

            return -1;
        }

        private static bool GetPositionFromPos(
            RAnalysis.Document document, int pos, out Point point)
        {
            point = Point.Empty;

            RAnalysis.Text.SourceText text = GetDocumentText(document);

            if (text == null)
            {
                return false;
            }

            RAnalysis.Text.LinePosition lpos = text.Lines.GetLinePosition(pos);

            point = new Point(lpos.Character, lpos.Line);
            return true;
        }

        private static void GetNodeList(
             IList<RAnalysis.SyntaxNode> list,
             RAnalysis.SyntaxNode root, params RCX.SyntaxKind[] types)
        {

            // A null root, as when no class node was resolved, adds nothing.
            if (root != null)
            {
                foreach (RCX.SyntaxKind col in types)
                {
                    // break stops at the first matching kind, so a node is added at most once.
                    if (RAnalysis.CSharpExtensions.IsKind(root, col))
                    {
                        list.Add(root);
                        break;
                    }
                }

                // Pre-order depth-first walk, so the list comes out in document order, and
                // recursion continues below matched nodes.
                foreach (RAnalysis.SyntaxNode child in root.ChildNodes())
                {
                    GetNodeList(list, child, types);
                }
            }
        }
    }
}
