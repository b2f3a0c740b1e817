/*
 * Turns Power Fx syntax nodes and function metadata into display text, such as names, dotted paths
 * and signatures like "bool F(x, y)". Signature parts can be wrapped in an HTML font tag whose
 * colour comes from a caller-supplied array: index 1 colours data types, index 2 functions and
 * index 3 known functions. A null or short array, or an entry of Color.Empty, falls back to a
 * default colour. GetDisplayName(TexlFunction) builds the signature from the DType mapping and the
 * two formatters, and both formatters go through ColorToHtml.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Microsoft.PowerFx.Core.Functions;
using Microsoft.PowerFx.Core.Types;
using Microsoft.PowerFx.Syntax;

namespace Veldevik.Syntax.Parsers.PowerFX
{
    /// <summary>
    /// Extension methods of PowerFx
    /// </summary>
    public static class PowerFxExtension
    {
        /// <summary>
        /// Slot {0} takes a "#RRGGBB" value and slot {1} takes the text.
        /// </summary>
        internal const string HtmlColor = "<font color={0}>{1}</font>";

        /// <summary>
        /// Adds TexlNodes to the list
        /// </summary>
        public static void FindNodes(
            this TexlNode node,IList<TexlNode> nodes,bool recursive = true)
        {
            // The walk climbs through Parent links until it reaches the root, whose Parent is
            // null. Nodes can be added twice: starting from a binary operand adds that operand
            // again when its parent operator is reached.
            while (node != null)
            {
                nodes.Add(node);
                var bin = node.AsBinaryOp();
                if (bin != null)
                {
                    nodes.Add(bin.Left);
                    nodes.Add(bin.Right);
                }

                node = node.Parent;
            }
        }

        public static string GetMethodName(
            string methodName, bool isKnownFunction, bool useFormatting,
            Color[]? colors)
        {
            var result = methodName;
            // With formatting off, or with a null or empty name, the name is returned unchanged.
            if (useFormatting && !string.IsNullOrEmpty(result))
            {
                Color txColor;
                if (isKnownFunction)
                {
                    // For example, a known function "F" with colors null gives "<font
                    // color=#6495ED>F</font>", the hex value of CornflowerBlue.
                    txColor = colors != null && colors.Length > 3
                        && colors[3] != Color.Empty
                        ? colors[3] : ParserConsts.DefaultKnownFunctionForeColor;
                }
                else
                {
                    txColor = colors != null && colors.Length > 2
                        && colors[2] != Color.Empty
                        ? colors[2] : ParserConsts.DefaultFunctionForeColor;
                }

                result = string.Format(HtmlColor, ColorToHtml(txColor), methodName);
            }

            return result;
        }

        public static string? GetName(this Identifier identifier)
        {
            return identifier.Name;
        }

        public static string? GetName(this TexlNode node)
        {
            // For a DottedName the code recurses into Left only, so a.b.c gives the first part,
            // "a". Other kinds return their enum name, such as "Call".
            switch (node.Kind)
            {
                case NodeKind.DottedName:
                    var d1 = node.AsDottedName();
                    if (d1 != null)
                    {
                        var left = d1.Left;
                        if (left == null)
                            return null;
                        return GetName(left);
                    }

                    break;

                case NodeKind.FirstName:
                    var f1 = node.AsFirstName();
                    if (f1 == null)
                        return null;
                    return GetName(f1.Ident);
            }

            return node.Kind.ToString();
        }

        public static string? GetDisplayName(this TexlNode node)
        {
            switch (node.Kind)
            {
                case NodeKind.Parent:
                case NodeKind.Self:
                    // GetName has no case for Parent or Self, so these nodes return their kind
                    // name.
                    return GetName(node);
                case NodeKind.FirstName:
                    var f1 = node.AsFirstName();
                    if (f1 == null)
                        return null;
                    return GetName(f1);
                case NodeKind.DottedName:
                    var d1 = node.AsDottedName();
                    if (d1 != null)
                    {
                        // Left is rendered recursively and Right is an Identifier, so a.b.c gives
                        // "a.b.c". A null Left gives ".c".
                        return string.Format(
                            "{0}.{1}", d1.Left?.GetDisplayName(), GetName(d1.Right));
                    }

                    break;
                case NodeKind.As:
                    var a1 = node.AsAsNode();
                    if (a1 != null)
                    {
                        return string.Format(
                            "{0} as {1}",
                            a1.Left?.GetDisplayName(), GetName(a1.Right));
                    }

                    break;
            }

            return node.Kind.ToString();
        }

        public static string GetDisplayName(
            this TexlFunction function, bool isKnownFunction, bool useFormatting,
            Color[] colors)
        {
            var result = string.Empty;

            var ps = function.GetParamNames().ToList();

            if (ps.Count > 0)
            {
                foreach (var item in ps)
                {
                    // The parameter names are joined with ", ". For example, x and y give "x, y",
                    // and no parameters give an empty list "()".
                    result = string.IsNullOrEmpty(result) ? item : result + ", " + item;
                }
            }

            // With a null return type the type part is empty, so the result starts with a space,
            // as in " F(x)".
            var dt = function.ReturnType != null ? GetDataType(function.ReturnType) : string.Empty;
            return GetDataType(dt, useFormatting, colors)
                + " " + GetMethodName(function.Name, isKnownFunction, useFormatting, colors)
                + "(" + result + ")";
        }

        public static string GetDataType(this DType dataType)
        {
            switch (dataType.Kind)
            {
                case DKind.Boolean:
                    return "bool";
                case DKind.String:
                    return "string";

                default:
                    // Every kind other than Boolean and String returns its enum name, such as
                    // "Number".
                    return dataType.Kind.ToString();
            }
        }

        public static string GetDataType(
            string dataType, bool useFormatting, Color[] colors)
        {
            if (useFormatting && !string.IsNullOrEmpty(dataType))
            {
                var txColor = colors != null && colors.Length > 1
                    && colors[1] != Color.Empty
                    ? colors[1] : Color.Teal;
                dataType = string.Format(HtmlColor, ColorToHtml(txColor), dataType);
            }

            return dataType;
        }

        private static string ColorToHtml(Color color)
        {
            // Alpha is dropped. For example, FromArgb(49, 145, 179) gives "#3191B3".
            return "#" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }
    }
}
