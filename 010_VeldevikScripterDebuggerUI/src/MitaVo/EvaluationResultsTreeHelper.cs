/*
 * Builds and inspects the nodes of the evaluation results tree. A result node keeps its
 * EvaluationResult in Tag. A node whose children have not been evaluated holds a single child
 * tagged with a marker string, which IsNodeToBeEvaluatedOnExpand detects. Node text combines the
 * name or expression, the type and the value, and the image index comes from an image name chosen
 * by result type, member kind and visibility. Node paths join expressions from the top down with a
 * separator and serve as keys for remembering expanded nodes.
 */
using System.Text;
using Veldevik.Common;
using MitaVo;
using Veldevik.Scripter.Debugger.ExpressionEvaluation;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    internal static class EvaluationResultsTreeHelper
    {
        /// <summary>
        /// Tag of the lazy-expansion placeholder; a node whose only child carries it still needs
        /// evaluation.
        /// </summary>
        private const string ExpansionDummyNode = "ExpansionDummy";
        /// <summary>
        /// Joins the expressions of ancestors and the node in GetNodePath.
        /// </summary>
        private const string NodePathExpressionSeparator = "<#>";

        public static EvaluationResult? GetResultFromNode(TreeViewItem node)
        {
            // A null Tag gives null; any other Tag that is not an EvaluationResult, such as the
            // marker string, makes the cast throw, so callers pass result nodes or in-progress
            // placeholders only.
            return (EvaluationResult?)node.Tag;
        }

        public static void TreeNodeCreated(TreeViewItem node)
        {
        }

        /// <summary>
        /// Label text goes through DebuggerEvaluationUtilities and is drawn with a left ellipsis. A
        /// result that has children gets the lazy placeholder, so its first expand triggers
        /// evaluation.
        /// </summary>
        public static TreeViewItem MakeResultNode(EvaluationResult result, bool isRootNode)
        {
            GetNodeData(result, isRootNode, out string? text, out int imageIndex, out bool hasChildren);

            string? uiElementText = DebuggerEvaluationUtilities.EvalResultToUserString(text);

            var r = new TreeViewItem
            {
                Text = uiElementText ?? string.Empty,
                Tag = result,
                ImageIndex = imageIndex,
                LabelFlags = Drawing.DrawLabelFlags.LeftEllipsis,
            };
            TreeNodeCreated(r);

            if (hasChildren)
                MakeNodeToBeEvaluatedOnExpand(r);
            return r;
        }

        /// <summary>
        /// Updates an existing node in place; unlike MakeResultNode, a result without children
        /// clears the node's current children so none are left behind.
        /// </summary>
        public static void ChangeResultNode(TreeViewItem node, EvaluationResult result, bool isRootNode)
        {
            GetNodeData(result, isRootNode, out string? text, out int imageIndex, out bool hasChildren);

            string? uiElementText = DebuggerEvaluationUtilities.EvalResultToUserString(text);

            node.Text = uiElementText ?? string.Empty;
            node.Tag = result;
            node.ImageIndex = imageIndex;

            if (hasChildren)
                MakeNodeToBeEvaluatedOnExpand(node);
            else
                node.Clear();
        }

        public static void MakeNodeToBeEvaluatedOnExpand(TreeViewItem node)
        {
            // Clears the children first, so the marker ends up as the only child, which is the
            // exact shape IsNodeToBeEvaluatedOnExpand tests for.
            node.Clear();
            int imageIndex = EvaluationResultsTreeImages.GetImageIndex("Evaluating");
            var n = new TreeViewItem
            {
                Tag = ExpansionDummyNode,
                Text = "Expression scheduled for evaluation...",
                ImageIndex = imageIndex,
            };

            TreeNodeCreated(n);

            node.Add(n);
            // Collapsing ensures the next user expand raises BeforeExpand and starts evaluation.
            node.Collapse();
        }

        public static bool IsNodeToBeEvaluatedOnExpand(TreeViewItem node)
        {
            // Exactly one child is required; zero children or several real ones mean the node
            // needs no lazy evaluation.
            if (node.ItemCount != 1)
                return false;
            return node.GetItem(0)?.Tag as string == ExpansionDummyNode;
        }

        public static void ClearAndAddEvaluationInProgressNode(TreeViewItem rootNode)
        {
            TreeViewItem.Invoke(() =>
            {
                int imageIndex = EvaluationResultsTreeImages.GetImageIndex("Evaluating");
                rootNode.Clear();
                // The placeholder has a null Tag, so GetResultFromNode returns null for it and
                // GetNodePath skips it.
                var n = new TreeViewItemNoChilds()
                {
                    Text = StringConsts.EvaluationInProgress,
                    ImageIndex = imageIndex,
                };
                TreeNodeCreated(n);
                rootNode.Add(n);
            });
        }

        /// <summary>
        /// Walks up through the parents. For a parent expression A and a child expression B the
        /// result is "A&lt;#&gt;B". A null from an ancestor concatenates as an empty string.
        /// </summary>
        public static string? GetNodePath(TreeViewItem node)
        {
            var parent = node.Parent;
            var result = GetResultFromNode(node);
            if (result == null)
                return null;
            if (parent == null)
                return result.Expression;
            return GetNodePath(parent) + NodePathExpressionSeparator + result.Expression;
        }

        public static string? GetImageName(EvaluationResult result)
        {
            // A result type not listed here yields an empty name, which is absent from the image
            // table, so its index is -1.
            if (result is ValueEvaluationResult r)
                return GetMemberImageName(r.Metadata.MemberKind, r.Metadata.Visibility);
            if (result is ErrorEvaluationResult)
                return "Error";
            if (result is GroupEvaluationResult g)
                return EvaluationResultsTreeHelper.GetGroupImageName(g.Tag!);
            return string.Empty;
        }

        /// <summary>
        /// Example: name "x", type "System.Int32" and value "5" give "x (System.Int32) = 5".
        /// Without a name only the value is shown, and without a value no " = " is added.
        /// </summary>
        private static void GetNodeData(EvaluationResult result, bool isRootNode, out string? text, out int imageIndex, out bool hasChildren)
        {
            GetResultData(result, out string? typeFullName, out string? valueString, out hasChildren, out imageIndex);

            StringBuilder sb = new StringBuilder();
            string? name = isRootNode ? result.Expression : result.Name;
            if (name != null)
            {
                sb.Append(name);
                if (typeFullName != null)
                    sb.AppendFormat(" ({0})", typeFullName);
                if (valueString != null)
                    sb.Append(" = ");
            }

            if (valueString != null)
                sb.Append(valueString);
            text = sb.ToString();
        }

        private static bool IsImageNameError(string? imageName)
        {
            return imageName == "Error";
        }

        private static void GetResultData(EvaluationResult result, out string? typeFullName, out string? valueString, out bool hasChildren, out int imageIndex)
        {
            // The image index is computed before the type checks, even for results that end in the
            // exception below.
            imageIndex = EvaluationResultsTreeImages.GetImageIndex(GetImageName(result));
            typeFullName = null;
            valueString = null;
            hasChildren = false;
            if (result is ValueEvaluationResult vr)
            {
                typeFullName = vr.Metadata.TypeFullName;
                valueString = vr.ValueString;
                hasChildren = vr.HasChildren;
                return;
            }

            if (result is ErrorEvaluationResult er)
            {
                // The error text is prefixed with a constant so errors read differently from
                // values.
                valueString = StringConsts.EvaluationError + er.ErrorMessage;
                return;
            }

            if (result is GroupEvaluationResult g)
            {
                valueString = g.Description;
                // Groups are always treated as expandable, so they always get the lazy
                // placeholder.
                hasChildren = true;
                return;
            }

            // Any result type other than value, error or group is rejected here.
            throw new Exception(StringConsts.EvaluationUnsupportedResult);
        }

        /// <summary>
        /// Unknown kind maps to the public property image, and Unknown visibility counts as public.
        /// </summary>
        private static string? GetMemberImageName(
            EvaluatedMemberKind kind,
            EvaluatedMemberVisibility visibility)
        {
            switch (kind)
            {
                case EvaluatedMemberKind.Unknown:
                    return "PropertyPublic";
                case EvaluatedMemberKind.Field:
                    switch (visibility)
                    {
                        case EvaluatedMemberVisibility.Public:
                        case EvaluatedMemberVisibility.Unknown:
                            return "FieldPublic";
                        case EvaluatedMemberVisibility.Internal:
                            return "FieldInternal";
                        case EvaluatedMemberVisibility.Private:
                            return "FieldPrivate";
                        case EvaluatedMemberVisibility.Protected:
                            return "FieldProtected";
                    }

                    // A visibility not listed falls through to the exception below.
                    break;
                case EvaluatedMemberKind.Property:
                    switch (visibility)
                    {
                        case EvaluatedMemberVisibility.Public:
                        case EvaluatedMemberVisibility.Unknown:
                            return "PropertyPublic";
                        case EvaluatedMemberVisibility.Internal:
                            return "PropertyInternal";
                        case EvaluatedMemberVisibility.Private:
                            return "PropertyPrivate";
                        case EvaluatedMemberVisibility.Protected:
                            return "PropertyProtected";
                    }

                    break;
            }

            throw Check.GetEnumValueNotSupportedException(kind);
        }

        private static string? GetGroupImageName(string tag)
        {
            // Only the "StaticMembers" tag has its own image; every other group uses the public
            // field image.
            if (tag == "StaticMembers")
                return "StaticMembers";
            return "FieldPublic";
        }

        /// <summary>
        /// A placeholder that reports no children and ignores insertions, so the in-progress item
        /// can never gain children.
        /// </summary>
        private class TreeViewItemNoChilds : TreeViewItem
        {
            public override IReadOnlyList<TreeViewItem> Items => Array.Empty<TreeViewItem>();

            public override void Insert(int index, TreeViewItem item)
            {
            }
        }
    }
}
