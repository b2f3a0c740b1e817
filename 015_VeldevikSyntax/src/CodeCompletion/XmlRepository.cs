/*
 * Offers XML code completion driven by XSD schemas. Assigning Schemas or Namespaces rebuilds a
 * table that maps element paths to schema types, such as "root\child". The table is built through
 * UpdateSchemaTypes, LoadRootSchemaTypes and LoadSchemaTypes, with prefixes taken from the
 * Namespaces map. CodeCompletion takes the syntax node at the caret and builds the same kind of
 * path from its enclosing open tags with GetNodePath. It looks that path up, fills a fresh
 * list-members provider, and sets the start and end positions on the CodeCompletionArgs. The
 * provider holds child elements, attribute names, enumeration values, templates or a one-item
 * closing-tag completion. Lookups find nothing until Schemas is set, and prefixed tags match only
 * once Namespaces maps their URIs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Xml;
using System.Xml.Schema;
using Veldevik.Common;
using Veldevik.Syntax.Parsers.Advanced;

namespace Veldevik.Syntax.CodeCompletion
{
    public partial class XmlRepository : CodeCompletionRepository, IXmlRepository
    {
        /// <summary>
        /// Created on the first GetCodeSnippets call and returned by every later call, whatever
        /// language is passed then.
        /// </summary>
        private ICodeSnippetsProvider codeSnippets;
        private XmlSchemaSet schemas;
        /// <summary>
        /// Maps a namespace URI to the prefix used in path keys and element names; a URI missing
        /// from the map yields an unprefixed name.
        /// </summary>
        private IDictionary<string, string> namespaces;
        private IDisposable internalImages;
        private IDisposable internalImagesHighDpi;
        /// <summary>
        /// Literal insert texts appended after schema elements in element context; InitTemplates
        /// seeds the comment and CDATA openers.
        /// </summary>
        private IList<string> templates = new List<string>();
        /// <summary>
        /// Key is the backslash-joined chain of qualified element names from a root element down.
        /// The value keeps the schema along with the type so that attribute type names can later be
        /// resolved in that same schema.
        /// </summary>
        private IDictionary<string, XmlSchemaTypeContainer> schemaTypes
            = new Dictionary<string, XmlSchemaTypeContainer>();

        /// <summary>
        /// Templates and images are set up once here; if LoadImagesFunc is null, Images and
        /// ImagesHighDpi stay null.
        /// </summary>
        public XmlRepository(bool caseSensitive, ISyntaxTree syntaxTree)
            : base(caseSensitive, syntaxTree)
        {
            InitTemplates();
            LoadImages();
        }

        public override IDisposable Images
        {
            get
            {
                return internalImages;
            }
        }

        public override IDisposable ImagesHighDpi
        {
            get
            {
                return internalImagesHighDpi;
            }
        }

        public bool AutoCompleteClosingTags { get; set; } = true;

        public virtual XmlSchemaSet Schemas
        {
            get
            {
                return schemas;
            }

            set
            {
                // Only a different instance triggers a rebuild, so changes made inside the same
                // set are not picked up by assigning it again.
                if (!ReferenceEquals(schemas, value))
                {
                    schemas = value;
                    UpdateSchemaTypes();
                }
            }
        }

        public virtual IDictionary<string, string> Namespaces
        {
            get
            {
                return namespaces;
            }

            set
            {
                if (!ReferenceEquals(namespaces, value))
                {
                    // SequenceEqual compares key/value pairs in enumeration order, so a map with
                    // equal content but a different order still rebuilds the table.
                    if (namespaces != null && value != null && namespaces.SequenceEqual(value))
                        return;
                    namespaces = value;
                    // The rebuild is needed because every key and element name in the table
                    // carries the prefixes taken from this map.
                    UpdateSchemaTypes();
                }
            }
        }

        public virtual IList<string> Templates
        {
            get { return templates; }
        }

        protected IDictionary<string, XmlSchemaTypeContainer> SchemaTypes
        {
            get { return schemaTypes; }
        }

        public override ICodeSnippetsProvider GetCodeSnippets(string language)
        {
            if (codeSnippets != null)
                return codeSnippets;
            codeSnippets = new CodeSnippets();
            // Snippet text is read as a string resource named "CodeSnippets." plus the language,
            // from the resources tied to XmlParserWithSchema. When no such resource exists, the
            // empty provider created above is cached.
            var rm = new ResourceManager(typeof(XmlParserWithSchema));
            var obj = rm.GetObject("CodeSnippets." + language);
            if (obj != null)
            {
                // Escapes "lt;" in the resource text as "&lt;" before it is parsed as XML.
                var stream = ((string)obj).Replace("lt;", "&lt;", StringComparison.OrdinalIgnoreCase, false);
                ((IImport)codeSnippets).LoadStream(new StringReader(stream));
            }

            return codeSnippets;
        }

        /// <summary>
        /// Works in four stages: it finds the path and caret context, the node-type switch adjusts
        /// where replacement starts, the completion-type switch filters triggers or answers a
        /// closing-tag request, and finally one branch fills the members list.
        /// </summary>
        public virtual void CodeCompletion(string text, Point position, CodeCompletionArgs e, ISyntaxNode node)
        {
            if (node == null)
                return;
            // The nearest enclosing open tag gives the path key; without one, the node's own name
            // is used as the key.
            var openTagNode = FindOpenTagNode(node);
            var path = openTagNode != null ? GetNodePath(openTagNode) : node.Name;
            var nodeName = node.Name;
            // inside means the caret is within a tag's attribute area. hasValue and insideValue
            // are set only for Value nodes.
            var inside = PosInsideParameter(position, node, out var hasValue, out var insideValue, out var valueAttr);
            // True when the character before the caret is '<', so inserted texts drop their
            // leading '<'. For example, with "<" and the caret at X=1, text[0] is '<'.
            var gtCompletionOnly = position.X > 0 && position.X - 1 < text.Length && text[position.X - 1] == '<';
            var startPos = position;
            var endPos = new Point(-1, -1);
            IListMembers members = null;
            var schemaTypeItem = GetSchemaType(path);
            var schemaType = schemaTypeItem?.SchemaType;
            bool autoCompleteClosingTag = false;

            switch (node.NodeType)
            {
                case (int)XmlNodeType.CloseTagName:
                    // A closing tag name is completed only when the caret sits exactly at the
                    // node's start.
                    if (!position.Equals(node.Position))
                    {
                        return;
                    }
                    break;

                case (int)XmlNodeType.Value:
                    startPos = node.Position;
                    break;

                case (int)XmlNodeType.Text:
                    var trimmed = node.Name.TrimStart();
                    if (!string.IsNullOrEmpty(trimmed))
                    {
                        // Skips the leading whitespace of a text node. For example, Name "  foo"
                        // at X=4 gives trimmed "foo" and a start of 4+5-3=6.
                        startPos = new Point(node.Position.X + node.Name.Length - trimmed.Length, node.Position.Y);
                    }

                    break;
            }

            switch (e.CompletionType)
            {
                case CodeCompletionType.AttributeName:
                    // Attribute-name completion is dropped when PosInsideParameter reports the
                    // caret inside.
                    if (inside)
                        return;
                    break;

                case CodeCompletionType.CompleteClosingTag:
                    switch (e.KeyChar)
                    {
                        case '/':
                            // No closing help is given if a '>' already follows the caret, or if
                            // the character two back is '<', which means "</" was just typed.
                            if (position.X < text.Length && text[position.X] == '>')
                                return;
                            if (position.X > 1 && position.X - 2 < text.Length && text[position.X - 2] == '<')
                                return;
                            // At the end of an attribute list, this leaves the switch without
                            // auto-closing, so the attribute-name completion below runs instead.
                            if (inside && !insideValue && node.NodeType == (int)XmlNodeType.Attributes && node.Range.EndPoint == position)
                                break;
                            if (inside || string.IsNullOrEmpty(nodeName) || node.NodeType != (int)XmlNodeType.OpenTagName)
                                return;
                            autoCompleteClosingTag = true;
                            break;

                        case '>':
                            if (inside || string.IsNullOrEmpty(nodeName) || node.NodeType != (int)XmlNodeType.OpenTagName)
                                return;
                            // A tag that already has its OpenTagToEnd attribute gets no closing
                            // tag.
                            if (node.FindAttribute(XmlLexerToken.OpenTagToEnd.ToString()) != null)
                                return;
                            var attr = node.FindAttribute(XmlLexerToken.OpenTagName.ToString());
                            // The node's OpenTagName attribute must sit on the caret line, one
                            // column left of the caret.
                            if (attr == null || attr.Position.Y != position.Y || attr.Position.X != position.X - 1)
                                return;
                            var lastChild = node.HasChildren ? node.ChildList.LastOrDefault() : null;
                            // An existing matching close tag as the last child stops a duplicate.
                            // The comparison ignores case unless CaseSensitive is set.
                            if (lastChild != null && lastChild.NodeType == (int)XmlNodeType.CloseTagName &&
                                string.Compare(lastChild.Name, nodeName, !CaseSensitive) == 0)
                                return;
                            autoCompleteClosingTag = true;
                            break;
                    }

                    if (autoCompleteClosingTag)
                    {
                        // A one-item provider is preselected and shown with zero delay, and then
                        // the method returns before the general filling.
                        members = CreateListMembers();
                        CompleteClosingTag(members, e.KeyChar, nodeName);
                        e.Provider = members;
                        e.SelIndex = 0;
                        e.NeedShow = true;
                        e.Interval = 0;
                        return;
                    }

                    break;

                case CodeCompletionType.AttributeValue:
                    // Value completion needs the caret inside a tag, and a space typed within a
                    // value never triggers it.
                    if (!inside || (e.KeyChar == ' ' && insideValue))
                        return;
                    break;
            }

            if (inside)
            {
                if (insideValue)
                {
                    // attribute value completion
                    if (GetAttributeType(schemaTypeItem?.Schema, schemaType, node.Name) is XmlSchemaSimpleType simpleType)
                    {
                        members = CreateListMembers();
                        FillRestrictions(members, simpleType, node);
                        if (valueAttr != null)
                        {
                            startPos = valueAttr.Position;

                            string value = valueAttr.Value.ToString();

                            // For a quoted value, the start moves past the quote and the end spans
                            // the identifier characters after it. For example, "\"abc\"" stops at
                            // the closing quote with i=3, so the end is start+3. A lone quote
                            // leaves i=0 and the default end.
                            if (value.StartsWith("\""))
                            {
                                startPos.X++;

                                int i = 0;
                                for (; i < value.Length - 1; i++)
                                {
                                    if (!IsIdentifierChar(value[i + 1]))
                                        break;
                                }

                                if (i > 0)
                                {
                                    endPos = new Point(startPos.X + i, startPos.Y);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Attribute names need both a resolved type and the open tag, whose existing
                    // attributes are left out.
                    if (schemaType != null && openTagNode != null)
                    {
                        members = CreateListMembers();
                        FillAttributes(members, schemaType, openTagNode, hasValue);
                    }
                }
            }
            else
            {
                // For simple-type content, this offers the type's enumeration values through
                // FillElements, FillElement and FillRestrictions.
                if (schemaType is XmlSchemaSimpleType)
                {
                    members = CreateListMembers();
                    FillElements(members, schemaType, node, position, gtCompletionOnly);
                }
                else
                {
                    members = CreateListMembers();
                    // At top level with no resolved type, every global element of every schema is
                    // offered as a root choice.
                    if (schemaType == null && node?.Parent == null && schemas != null)
                    {
                        foreach (var schema in schemas.Schemas())
                        {
                            FillSchemaElements(members, schema as XmlSchema, gtCompletionOnly);
                        }
                    }
                    else
                    {
                        // element completion
                        FillElements(members, schemaType, openTagNode, position, gtCompletionOnly);
                    }

                    // Templates are appended in every element-context list, even when no schema
                    // matched.
                    FillTemplates(members, gtCompletionOnly);
                }
            }

            if (members == null)
                return;
            e.StartPosition = startPos;
            e.DisplayPosition = startPos;

            // An explicit end comes from the quoted-value scan. Otherwise, a start still at the
            // caret covers nodeName only when e.SelIndex is non-negative, and a moved start always
            // covers nodeName.Length.
            if (endPos.X >= 0 && endPos.Y >= 0)
            {
                e.EndPosition = endPos;
            }
            else if (startPos.Equals(position))
            {
                e.EndPosition = new Point(startPos.X + (e.SelIndex >= 0 ? nodeName.Length : 0), startPos.Y);
            }
            else
            {
                e.EndPosition = new Point(startPos.X + nodeName.Length, startPos.Y);
            }

            members.Images = ScaledImages;
            // No item is preselected in the general list. The list is shown only when at least one
            // item was added.
            members.SelIndex = -1;
            members.ClosePopup += Members_ClosePopup;
            e.Provider = members;
            e.NeedShow = members != null && members.Count > 0;
        }

        /// <summary>
        /// When the chosen text contains '&gt;' and the popup was closed by typing '&gt;', that key
        /// is skipped so the '&gt;' is not doubled.
        /// </summary>
        protected void Members_ClosePopup(object sender, ClosingEventArgs e)
        {
            if (e.InsertText != null && e.InsertText.Contains(">") && e.KeyChar == '>')
            {
                e.SkipKeyChar = true; // because already be appended to the code
            }
        }

        protected virtual IListMembers CreateListMembers()
        {
            return new XmlListMembers();
        }

        /// <summary>
        /// Used to measure the word after the opening quote of an attribute value.
        /// </summary>
        protected virtual bool IsIdentifierChar(char ch)
        {
            return char.IsLetterOrDigit(ch) || ch == '_';
        }

        /// <summary>
        /// Clears and refills the path table from the global elements of each schema in the set. A
        /// null set leaves the table empty.
        /// </summary>
        protected virtual void UpdateSchemaTypes()
        {
            schemaTypes.Clear();
            if (schemas != null)
            {
                foreach (var schema in schemas.Schemas())
                {
                    LoadRootSchemaTypes(schema as XmlSchema, (schema as XmlSchema).Items);
                }
            }
        }

        /// <summary>
        /// The display name is HTML-escaped when the list uses HTML formatting. After a typed
        /// '&lt;', the insert text loses its leading '&lt;', so "&lt;!--" inserts "!--".
        /// </summary>
        protected virtual void FillTemplates(IListMembers members, bool hasOpenTag)
        {
            foreach (var template in templates)
            {
                IListMember item = members.CreateListMember();
                string t = template;
                item.Name = members.UseHtmlFormatting ? t.ToHtml() : t;
                if (hasOpenTag && !string.IsNullOrEmpty(t) && t[0] == '<')
                    t = t.Substring(1);
                item.InsertText = t;
                item.ImageIndex = 43;
                members.Add(item);
            }
        }

        /// <summary>
        /// Offers each top-level item of one schema; FillSchemaElement skips items that give no
        /// element name.
        /// </summary>
        protected virtual void FillSchemaElements(IListMembers members, XmlSchema schema, bool hasOpenTag)
        {
            if (schema == null)
                return;
            foreach (XmlSchemaObject schemaType in schema.Items)
            {
                FillSchemaElement(members, schemaType, hasOpenTag);
            }
        }

        /// <summary>
        /// The declared particle is used when it is a compositor; otherwise the compiled
        /// ContentTypeParticle is used. Types with neither, such as empty or simple content, add
        /// nothing.
        /// </summary>
        protected virtual void FillElements(IListMembers members, XmlSchemaType schemaType, ISyntaxNode node, Point position, bool hasOpenTag)
        {
            if (schemaType is XmlSchemaSimpleType simpleType)
            {
                FillElement(members, null, simpleType, node, position, hasOpenTag);
                return;
            }

            if (!(schemaType is XmlSchemaComplexType complexType))
                return;
            if (!(complexType.Particle is XmlSchemaGroupBase groupBase))
                groupBase = complexType.ContentTypeParticle as XmlSchemaGroupBase;
            if (groupBase == null)
                return;
            foreach (XmlSchemaObject schemaObject in groupBase.Items)
            {
                FillElement(members, groupBase, schemaObject, node, position, hasOpenTag);
            }
        }

        /// <summary>
        /// Only enumeration facets become items; other restriction facets are ignored.
        /// </summary>
        protected virtual void FillRestrictions(IListMembers members, XmlSchemaSimpleType simpleType, ISyntaxNode node)
        {
            if (simpleType.Content is XmlSchemaSimpleTypeRestriction restriction && restriction.Facets != null)
            {
                foreach (var facetItem in restriction.Facets)
                {
                    var facet = (XmlSchemaFacet)facetItem;
                    if (facet is XmlSchemaEnumerationFacet)
                        FillFacetElement(members, facet, node);
                }
            }
        }

        protected virtual void FillGroupElements(IListMembers members, XmlSchemaGroupBase groupBase, ISyntaxNode node, Point position, bool hasOpenTag)
        {
            if (groupBase == null)
                return;
            foreach (XmlSchemaObject schemaObject in groupBase.Items)
            {
                FillElement(members, groupBase, schemaObject, node, position, hasOpenTag);
            }
        }

        /// <summary>
        /// AttributeUses is filled when the schema set is compiled, so an uncompiled set offers no
        /// attributes. The list is sorted once after all the attributes have been added.
        /// </summary>
        protected virtual void FillAttributes(IListMembers members, XmlSchemaType schemaType, ISyntaxNode node, bool hasValue)
        {
            if (!(schemaType is XmlSchemaComplexType complexType))
                return;
            foreach (var attrItem in complexType.AttributeUses.Values)
            {
                FillAttribute(members, attrItem as XmlSchemaAttribute, node, hasValue);
            }

            members.Sort();
        }

        /// <summary>
        /// Nested compositors and group references are flattened by recursion, and the nested group
        /// becomes the new parent, so occurrence checks use the innermost compositor.
        /// </summary>
        protected virtual void FillElement(IListMembers members, XmlSchemaGroupBase parent, XmlSchemaObject schemaObject, ISyntaxNode node, Point position, bool hasOpenTag)
        {
            if (schemaObject is XmlSchemaSimpleType simpleType)
            {
                FillRestrictions(members, simpleType, node);
                return;
            }

            if (schemaObject is XmlSchemaGroupBase xmlSchemaGroupBase)
            {
                FillGroupElements(members, xmlSchemaGroupBase, node, position, hasOpenTag);
                return;
            }

            if (schemaObject is XmlSchemaGroupRef xmlSchemaGroupRef)
            {
                FillGroupElements(members, xmlSchemaGroupRef.Particle, node, position, hasOpenTag);
                return;
            }

            if (!(schemaObject is XmlSchemaElement element))
                return;
            if (!CanOccurHere(node, position, parent, element))
                return;
            FillSchemaElement(members, schemaObject, hasOpenTag);
        }

        /// <summary>
        /// With auto-closing and '&lt;' typed, "item" inserts "item&gt;", then the caret marker,
        /// then "&lt;/item&gt;". Without '&lt;', a leading '&lt;' is added. Without auto-closing,
        /// only "item" or "&lt;item" is inserted.
        /// </summary>
        protected virtual void FillSchemaElement(IListMembers members, XmlSchemaObject schemaObject, bool hasOpenTag)
        {
            var element = schemaObject as XmlSchemaElement;
            string name = GetElementName(element);

            if (string.IsNullOrEmpty(name))
                return;
            var item = members.CreateListMember();
            item.Name = name;
            if (AutoCompleteClosingTags)
            {
                item.InsertText = string.Format(hasOpenTag ? "{0}>{1}</{0}>" : "<{0}>{1}</{0}>",
                    name, SyntaxConsts.DefaultCaretSymbol);
            }
            else
            {
                item.InsertText = string.Format(hasOpenTag ? "{0}" : "<{0}", name);
            }

            item.ImageIndex = 11;
            members.Add(item);
        }

        /// <summary>
        /// Only the facet value is set as the name; no insert text is assigned.
        /// </summary>
        protected virtual void FillFacetElement(IListMembers members, XmlSchemaFacet facet, ISyntaxNode node)
        {
            var item = members.CreateListMember();
            item.Name = facet.Value;
            item.ImageIndex = 8;
            members.Add(item);
        }

        /// <summary>
        /// Attributes already on the tag are skipped. When the node has no value yet, the insert
        /// text becomes name="" with the caret marker between the quotes.
        /// </summary>
        protected virtual void FillAttribute(IListMembers members, XmlSchemaAttribute attribute, ISyntaxNode node, bool hasValue)
        {
            if (attribute == null)
                return;

            if (AttributeAlreadyDefined(node, attribute))
                return;

            var item = members.CreateListMember();
            item.Name = attribute.Name;
            if (!hasValue)
                item.InsertText = string.Format("{0}=\"{1}\"", attribute.Name, SyntaxConsts.DefaultCaretSymbol);
            item.ImageIndex = 12;
            members.Add(item);
        }

        /// <summary>
        /// For '&gt;', the item is the caret marker followed by "&lt;/tag&gt;". For '/', it is the
        /// caret marker followed by "&gt;", which ends an empty-element tag.
        /// </summary>
        protected virtual void CompleteClosingTag(IListMembers members, char keyChar, string tagName)
        {
            var item = members.CreateListMember();
            item.Name = keyChar == '>'
                ? SyntaxConsts.DefaultCaretSymbol + "</" + tagName + ">"
                : SyntaxConsts.DefaultCaretSymbol + ">";
            members.Add(item);
            members.SelIndex = 0;
        }

        /// <summary>
        /// Prefers the qualified name mapped through Namespaces and falls back to Name only when
        /// QualifiedName is null.
        /// </summary>
        protected virtual string GetElementName(XmlSchemaElement element)
        {
            if (element?.QualifiedName != null)
            {
                return GetQualfiedName(element.QualifiedName.Name, element.QualifiedName.Namespace);
            }

            return element?.Name;
        }

        protected virtual XmlSchemaTypeContainer GetSchemaType(string path)
        {
            if (path != null && schemaTypes.TryGetValue(path, out var xmlSchemaType))
                return xmlSchemaType;
            return null;
        }

        /// <summary>
        /// The attribute is matched by its unqualified Name. An inline type wins; otherwise a named
        /// type is looked up among this schema's global types only, and any other name gives null.
        /// </summary>
        protected virtual XmlSchemaType GetAttributeType(XmlSchema schema, XmlSchemaType schemaType, string name)
        {
            if (schemaType is not XmlSchemaComplexType complexType)
                return null;

            foreach (var attrItem in complexType.AttributeUses.Values)
            {
                if (attrItem is not XmlSchemaAttribute attr || attr.Name != name)
                    continue;
                if (attr.SchemaType != null)
                {
                    return attr.SchemaType;
                }

                if (attr.SchemaTypeName != null && schema != null)
                {
                    if (schema.SchemaTypes.Contains(attr.SchemaTypeName))
                    {
                        return schema.SchemaTypes[attr.SchemaTypeName] as XmlSchemaType;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// For an element, the type comes from its inline SchemaType, then the compiled
        /// ElementSchemaType, then a global lookup by SchemaTypeName. A named type returns itself.
        /// Any other item gives null with empty names.
        /// </summary>
        protected virtual XmlSchemaType GetSchemaType(
            XmlSchema schema, XmlSchemaObject item, out string name, out string nspace)
        {
            name = string.Empty;
            nspace = string.Empty;

            if (item is XmlSchemaElement xmlSchemaElement)
            {
                var element = item as XmlSchemaElement;
                name = element?.Name;
                if (name == null)
                    name = element?.QualifiedName?.Name;
                nspace = element?.QualifiedName?.Namespace;
                var result = element != null ? element.SchemaType ?? element.ElementSchemaType : null;
                if (result == null && element.SchemaTypeName != null && schema != null)
                {
                    if (schema.SchemaTypes.Contains(element.SchemaTypeName))
                    {
                        result = schema.SchemaTypes[element.SchemaTypeName] as XmlSchemaType;
                    }
                }

                return result;
            }

            if (item is XmlSchemaType)
            {
                var element = item as XmlSchemaType;
                name = element.Name;
                nspace = element?.QualifiedName?.Namespace;
                return element;
            }

            return null;
        }

        /// <summary>
        /// Only global elements become roots, so named types and groups at top level never start a
        /// key.
        /// </summary>
        protected virtual void LoadRootSchemaTypes(XmlSchema schema, XmlSchemaObjectCollection schemaObjects)
        {
            var xmlSchemaObjects = new XmlSchemaObjectCollection();
            foreach (XmlSchemaObject schemaObject in schemaObjects)
            {
                if (schemaObject is XmlSchemaElement element)
                    xmlSchemaObjects.Add(element);
            }

            LoadSchemaTypes(string.Empty, schema, xmlSchemaObjects);
        }

        /// <summary>
        /// For example, a namespace mapped to prefix "x" with name "item" gives "x:item". An empty,
        /// unmapped or map-less namespace returns the bare name.
        /// </summary>
        protected virtual string GetQualfiedName(string name, string nspace)
        {
            if (!string.IsNullOrEmpty(nspace) && namespaces != null)
            {
                nspace = namespaces.TryGetValue(nspace, out var namespaceFrom)
                    ? namespaceFrom
                    : string.Empty;
            }
            else
                nspace = string.Empty;

            if (string.IsNullOrEmpty(nspace))
                return name;
            return string.Format("{0}:{1}", nspace, name);
        }

        /// <summary>
        /// Writes a key for each element and recurses into complex content with the new key as the
        /// path. list holds the complex types on the current chain. A type that is already on the
        /// chain, such as an element that contains itself, is still expanded, but only while level
        /// stays below MaxRecursionLevel, which bounds the recursion.
        /// </summary>
        protected virtual void LoadSchemaTypes(
            string path, XmlSchema schema, XmlSchemaObjectCollection schemaObjects,
            HashSet<XmlSchemaType> list = null, int level = 0)
        {
            foreach (XmlSchemaObject schemaObject in schemaObjects)
            {
                // A nested compositor or group reference adds no step; its elements sit under path.
                var nestedGroup = schemaObject as XmlSchemaGroupBase ?? (schemaObject as XmlSchemaGroupRef)?.Particle;
                if (nestedGroup != null)
                    LoadSchemaTypes(path, schema, nestedGroup.Items, list, level);
                var itemResult = GetSchemaType(schema, schemaObject, out var name, out var nspace);
                var final = GetQualfiedName(name, nspace);
                var res = !string.IsNullOrEmpty(path) ? path + "\\" + final : final;

                // A path reached twice keeps the type written last.
                if (itemResult != null)
                    schemaTypes[res] = new XmlSchemaTypeContainer(schema, itemResult);

                if (itemResult is XmlSchemaComplexType complexType)
                {
                    if (!(complexType.Particle is XmlSchemaGroupBase groupBase))
                        groupBase = complexType.ContentTypeParticle as XmlSchemaGroupBase;
                    if (groupBase != null)
                    {
                        if (list == null)
                            list = new HashSet<XmlSchemaType>();
                        if (!list.Contains(itemResult))
                        {
                            list.Add(itemResult);
                            // The finally removes the type once its subtree is done. list then
                            // holds only ancestors, so sibling elements of the same type expand
                            // normally.
                            try
                            {
                                LoadSchemaTypes(res, schema, groupBase.Items, list, level + 1);
                            }
                            finally
                            {
                                list.Remove(itemResult);
                            }
                        }
                        else
                        {
                            if (level < SyntaxParserConsts.MaxRecursionLevel)
                            {
                                LoadSchemaTypes(res, schema, groupBase.Items, list, level + 1);
                            }
                        }
                    }
                }
            }
        }

        protected virtual void InitTemplates()
        {
            templates.Add("<!--");
            templates.Add("<![CDATA[");
        }

        /// <summary>
        /// Walks up the parents and prepends each non-empty name, so "child" under "root" gives
        /// "root\child". A lookup hits only if the tag names in the text equal the keys built from
        /// Namespaces.
        /// </summary>
        protected virtual string GetNodePath(ISyntaxNode node)
        {
            if (node == null)
            return string.Empty;
            string path = string.Empty;
            while (node != null)
            {
                if (!string.IsNullOrEmpty(node.Name))
                {
                    path = string.IsNullOrEmpty(path)
                        ? node.Name : string.Format("{0}\\{1}", node.Name, path);
                }

            node = node.Parent;
            }
            return path;
        }

        protected override void LoadImages()
        {
            if (LoadImagesFunc == null)
                return;
            var a = typeof(XmlRepository).Assembly;
            // Both sprite sheets are loaded from this assembly, with ImagesResourceNameSuffix
            // added to their resource names.
            internalImages = LoadImagesFunc(a, "Veldevik.Syntax.Parsers.Advanced.Images.DotNetImagesAlpha" + ImagesResourceNameSuffix + ".png");
            internalImagesHighDpi = LoadImagesFunc(a, "Veldevik.Syntax.Parsers.Advanced.Images.DotNetImagesAlphaHighDpi" + ImagesResourceNameSuffix + ".png");
        }

        /// <summary>
        /// Compares names case-sensitively among the children of the node's Attributes node; a tag
        /// with no such node never has the attribute.
        /// </summary>
        private bool AttributeAlreadyDefined(ISyntaxNode node, XmlSchemaAttribute attribute)
        {
            var item = node.FindNode((int)XmlNodeType.Attributes)?.ChildList
                ?.FirstOrDefault(x => x.Name == attribute.Name);
            return item != null;
        }

        /// <summary>
        /// Decides whether an element may be offered under node within the compositor parent, based
        /// on the open-tag children already present. An element with no parent is always allowed.
        /// </summary>
        private bool CanOccurHere(ISyntaxNode node, Point position, XmlSchemaGroupBase parent, XmlSchemaElement element)
        {
            if (parent == null)
                return true;
            int count = 0;
            int choiceCount = 0;
            bool isChoice = parent is XmlSchemaChoice;
            bool isSequence = parent is XmlSchemaSequence;
            var uniqueNodeList = new HashSet<string>();

            if (node.NodeType == (int)XmlNodeType.OpenTagName && node.HasChildren)
            {
                foreach (var child in node.ChildList)
                {
                    // count counts every matching child, even after the caret, but uniqueNodeList
                    // keeps only the children before the caret.
                    if (child.NodeType != (int)XmlNodeType.OpenTagName)
                        continue;
                    if (isChoice)
                        choiceCount++;
                    if (string.Compare(GetElementName(element), child.Name, true) == 0)
                        count++;
                    if (child.Position.Y > position.Y || child.Position.Y == position.Y && child.Position.X >= position.X)
                        continue;
                    if (!uniqueNodeList.Contains(child.Name))
                        uniqueNodeList.Add(child.Name);
                }
            }

            decimal maxOccurs = element.MaxOccurs;

            if (!isSequence)
            {
                // For a choice, any branch is allowed while fewer children exist than the choice's
                // MaxOccurs. For example, with maxOccurs 1 and one "a" present, "a" with maxOccurs
                // 3 passes, since count 1 equals choiceCount 1, while "b" fails.
                if (isChoice)
                {
                    if (choiceCount < parent.MaxOccurs)
                        return true;
                    return element.MaxOccurs > decimal.One && count < element.MaxOccurs && count == choiceCount;
                }

                return count < maxOccurs;
            }

            // In a sequence, every required element before this one must already appear before the
            // caret. For example, with sequence a(min 1), b: b is rejected until an "a" precedes
            // the caret.
            foreach (XmlSchemaObject schemaObject in parent.Items)
            {
                if (!(schemaObject is XmlSchemaElement xmlElement))
                    continue;
                if (xmlElement == element)
                    break;
                if (xmlElement.MinOccurs > 0 && !uniqueNodeList.Contains(GetElementName(xmlElement)))
                {
                    return false;
                }
            }

            // Any later sequence element already placed before the caret rules this one out,
            // because the order would break.
            for (var i = parent.Items.Count - 1; i >= 0; i--)
            {
                if (!(parent.Items[i] is XmlSchemaElement xmlElement))
                    continue;
                if (xmlElement == element)
                    break;
                if (uniqueNodeList.Contains(GetElementName(xmlElement)))
                    return false;
            }

            return count < maxOccurs;
        }

        /// <summary>
        /// Returns the node itself or its nearest ancestor that is an open tag, or null if none
        /// exists.
        /// </summary>
        private ISyntaxNode FindOpenTagNode(ISyntaxNode node)
        {
            var current = node;
            while (current != null && current.NodeType != (int)XmlNodeType.OpenTagName)
            {
                current = current.Parent;
            }

            return current;
        }

        /// <summary>
        /// Attributes nodes always count as inside. Value nodes also count as inside, and
        /// insideValue is true when the caret is past the value start and before its end column, or
        /// on an earlier line than the end. For an open tag, the first attribute found decides, and
        /// a caret on its line at or before its start counts as inside. CloseTagExpected also
        /// accepts any earlier line. Other node types return false.
        /// </summary>
        private bool PosInsideParameter(Point position, ISyntaxNode node, out bool hasValue, out bool insideValue, out ISyntaxAttribute valueAttr)
        {
            hasValue = false;
            insideValue = false;
            valueAttr = null;
            switch (node.NodeType)
            {
                case (int)XmlNodeType.Attributes:
                    return true;

                case (int)XmlNodeType.Value:
                    valueAttr = node.FindAttribute(XmlNodeType.Value.ToString());
                    hasValue = valueAttr != null;
                    if (valueAttr != null)
                    {
                        insideValue = position.X > valueAttr.Position.X &&
                                      (position.X < valueAttr.Range.EndPoint.X || position.Y < valueAttr.Range.EndPoint.Y);
                    }

                    return true;

                case (int)XmlNodeType.OpenTagName:
                    {
                        var attr = node.FindAttribute(XmlLexerToken.OpenTagName.ToString());
                        if (attr != null)
                        {
                            return position.Y == attr.Range.StartPoint.Y && position.X <= attr.Range.StartPoint.X;
                        }

                        attr = node.FindAttribute(XmlLexerToken.OpenTagToEnd.ToString());
                        if (attr != null)
                        {
                            return position.Y == attr.Range.StartPoint.Y && position.X <= attr.Range.StartPoint.X;
                        }

                        attr = node.FindAttribute(SyntaxConsts.CloseTagExpectedAttribute);
                        if (attr != null)
                        {
                            return (position.Y == attr.Range.StartPoint.Y && position.X <= attr.Range.StartPoint.X) ||
                                   position.Y < attr.Range.StartPoint.Y;
                        }

                        break;
                    }
            }

            return false;
        }
    }
}
