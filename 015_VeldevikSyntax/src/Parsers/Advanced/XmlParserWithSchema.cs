using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Text.RegularExpressions;
using System.IO;
using System.Linq;
using Veldevik.Syntax;
using Veldevik.Syntax.CodeCompletion;
using Veldevik.Common;
using Range = Veldevik.Common.Range;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Resources;

namespace Veldevik.Syntax.Parsers.Advanced
{
	/// <summary>
	/// Represents an XML parser which validates XML file against XSD schema.
	/// </summary>
	[ToolboxItem(true)]
    public class XmlParserWithSchema : XmlParser
    {
        XmlReaderSettings settings;
        XmlSchemaSet schemas;
        string[] schemaNames;
        string[] schemaURLs;
        IDictionary<string, string> namespaces;
        IList<SyntaxError> semanticErrors = new List<SyntaxError>();

		/// <summary>
        /// Initializes a new instance of the <see cref="XmlParserWithSchema"/> class.
		/// </summary>
        public XmlParserWithSchema()
		{
        }

		/// <summary>
        /// Occurs when schema has to be loaded.
        /// </summary>
        public event EventHandler<LoadSchemaEventArgs> LoadSchema;

        /// <summary>
        /// Gets or sets paths to XSD files for validation.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] SchemaNames
		{
			get
			{
                return schemaNames;
            }
            set
            {
				if(schemaNames != value)
				{
					// Assigning a different array with the same contents returns here, so
					// reparsing with unchanged schema references never reloads the files.
					if(schemaNames != null && value != null
						&& schemaNames.SequenceEqual(value))
							return;

					schemaNames = value;
					// Cleared before loading so a handler or an empty list leaves no stale
					// schemas; with null or empty names the set stays null and validation is
					// skipped.
					Schemas = null;
				    LoadSchemasFromFile();
				}
			}
		}

		/// <summary>
        /// Gets or sets the URL's of the schemas.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] SchemaURLs
        {
			get
			{
                return schemaURLs;
            }
            set
            {
				if(schemaURLs != value)
				{
					if(schemaURLs != null && value != null
						&& schemaURLs.SequenceEqual(value))
                            return;

					schemaURLs = value;
					Schemas = null;
				    LoadSchemasFromURL();
				}
			}
		}

        /// <summary>
        /// Gets or sets XSD schemas for validation.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public XmlSchema Schema
		{
			// Returns the first schema of the set, or null when there is none.
			get
			{
				if(schemas != null)
    				foreach (XmlSchema item in schemas.Schemas())
						return item;
				return null;
			}
            set
            {
				// Compared with the first schema only, so setting that same schema again keeps the
				// current set.
				if(Schema != value)
				{
					if(value != null)
					{
				        XmlSchemaSet schemaSet = new XmlSchemaSet();
    					schemaSet.Add(value);
						Schemas = schemaSet;
					}
					else
               			Schemas = null;
				}
			}
        }

        /// <summary>
        /// Gets or sets XSD schemas for validation.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public XmlSchemaSet Schemas
        {
            get
            {
                return schemas;
            }
            set
            {
                if (schemas != value)
                {
                    schemas = value;
                    // The Settings getter builds the reader settings on first access, so any
                    // non-null schema set is also pushed into settings that exist; Validate relies
                    // on this when it reads the field directly.
                    if (Settings != null)
                        Settings.Schemas = value;
                    if (HasCompletionRepository)
                        Repository.Schemas = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets XML namespaces with associated schema aliases
        /// for validation.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDictionary<string, string> Namespaces
        {
            get
            {
                return namespaces;
            }
            set
            {
                if (namespaces != value)
                {
                    namespaces = value;
                    if (HasCompletionRepository)
                        Repository.Namespaces = Namespaces;
                }
            }
        }

        /// <summary>
        /// Gets repository object for current parser.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new IXmlRepository Repository
		{
			get
			{
                return CompletionRepository as IXmlRepository;
			}
		}

        /// <summary>
        /// Gets default actions to load schemas from XML file name or not.
        /// The name with 'xsd' extension near XML file name will be load.
        /// </summary>
        public static bool DefaultLoadSchemasFromFileName { get; set; } = true;

        /// <summary>
        /// Gets default actions to load schemas from XML processing instruction as
        /// specified in default.
        /// </summary>
        public static bool DefaultLoadSchemasFromXmlModel { get; set; } = true;

        /// <summary>
        /// Gets default actions to load schemas from attribute 'xsi:schemaLocation' of 
        /// the root XML node.
        /// </summary>
        public static bool DefaultLoadSchemasFromXmlAttributes { get; set; } = true;

        /// <summary>
        /// Gets default actions to XML namespaces declared with aliases from the
        /// first node of the XML document.
        /// </summary>
        public static bool DefaultLoadNamespacesFromXmlFileName { get; set; } = true;

        /// <summary>
        /// Gets the reader settings of the parser.
        /// </summary>
        protected XmlReaderSettings Settings
        {
            get
            {
                if (settings == null)
                    InitSettings();
                return settings;
            }
        }

		/// <summary>
        /// Called by parser when document has associated XSD schemas
		/// with it. To handle this event you should load XSD file.
		/// </summary>
		/// <returns>True if the schemas were loaded by the event handler.</returns>
        public virtual bool OnLoadSchema()
		{
			if(LoadSchema == null)
				return false;
			// The handler receives the current names and URLs and sets Handled to skip the
			// built-in loading.
			LoadSchemaEventArgs args = new LoadSchemaEventArgs(schemaNames, schemaURLs);
			LoadSchema(this, args);
			return args.Handled;
		}

		/// <see cref="XmlParser.ReparseText"/>
		public override void ReparseText()
		{
            // The syntax tree must be rebuilt first, because the schema URLs and namespaces are
            // read from it, and validation needs the schemas those URLs load.
            base.ReparseText();

			UpdateSchemaURLs();
            Validate();
        }

		/// <see cref="XmlParser.GetSyntaxErrors"/>
        public override int GetSyntaxErrors(IList<ISyntaxError> errors)
		{
            // Errors are appended to the caller's list, so the count also includes anything it
            // already held.
            base.GetSyntaxErrors(errors);
            foreach (SyntaxError item in semanticErrors)
                errors.Add(item); 
            return errors.Count;
		}

		/// <see cref="XmlParser.CreateRepository"/>
		public override ICodeCompletionRepository CreateRepository()
		{
			IXmlRepository result = new XmlRepository(
                this.CaseSensitive, this.SyntaxTree);
            result.Schemas = Schemas;
            result.Namespaces = Namespaces;
            return result;
		}

		/// <see cref="XmlParser.GetCompletionType"/>
        public override CodeCompletionType GetCompletionType(char ch)
		{
			// '<' completes tag names, '/' and '>' complete the current tag, and a space or quote
			// completes attributes.
			switch (ch)
			{
			    case '<':
				    return CodeCompletionType.Tag;
			    case '/':
			    case '>':
				    return CodeCompletionType.CompleteClosingTag;
                case ' ':
			    case '\"':
				    return CodeCompletionType.AttributeValue;
			}
            return base.GetCompletionType(ch);
		}

		/// <see cref="XmlParser.ResetOptions"/>
        public override void ResetOptions()
		{
            Options = SyntaxConsts.DefaultXmlWithSchemaOptions;
		}

		/// <see cref="XmlParser.ShouldSerializeOptions"/>
        public override bool ShouldSerializeOptions()
		{
			return Options != SyntaxConsts.DefaultXmlWithSchemaOptions;
		}

		/// <see cref="XmlParser.CodeCompletion"/>
        public override void CodeCompletion(
			string text, StringItemInfo[] textData, Point position, CodeCompletionArgs e)
		{
            e.CompletionType = GetCompletionType(e, textData, position);
            if(e.CompletionType != CodeCompletionType.Default)
            {
                switch (e.CompletionType)
                {
                    case CodeCompletionType.Tag:
				    case CodeCompletionType.CompleteClosingTag:
				    case CodeCompletionType.AttributeValue:
						ISyntaxNode node = null;
						// When a reparse is needed the block around the caret is parsed again, and
						// the position may be moved to the node it finds.
						if(e.NeedReparse)
						{
							ReparseBlock(ref position, text, out node, e.CompletionType);
						}
						else
						{
							node = GetNodeForCodeCompletion(ref position);
						}
						Repository.CodeCompletion(text, position, e, node);
						break;
                    default:
                        base.CodeCompletion(text, textData, position, e);
                        break;
                }
            }
        }

		/// <see cref="XmlParser.GetSmartIndent"/>
		public override int GetSmartIndent(int index, bool autoIndent)
		{
			ReparseBlock(new Point(0, index));

			int result = base.GetSmartIndent(index, autoIndent);

			// A line starting with a closing tag loses one indent level so it lines up with its
			// open tag; the result > 0 check keeps the indent from going negative.
			if (result > 0)
			{
				// An index outside the text falls back to column 0.
				int startX = Strings != null && index >= 0 && index < Strings.Count ?
					IndexOfNonWhitespaceChar(Strings[index]) : 0;
				ISyntaxNode node = GetNodeAt(new Point(startX, index));
				if (node.NodeType == (int)XmlNodeType.CloseTagName)
				{
					if(node.Position.Y == index)
						result--;
				}
			}
			
            return result;
		}

        /// <see cref="IParserBlock.ReparseBlock"/>
        public override bool ReparseBlock(Point position)
        {
            ISyntaxNode node = GetXmlOpenTagNode(
                GetNodeAt(position));
            // Without an error-free enclosing element the whole text is reparsed.
            if (node != null)
                ReparseBlock(node, position);
            else
                ReparseText();

            return true;
        }

        /// <summary>
        /// Gets closest XML open tag node.
        /// </summary>
        /// <param name="node">The node to search from.</param>
        public virtual ISyntaxNode GetXmlOpenTagNode(ISyntaxNode node)
        {
            // The search starts at the parent, so the given node itself is never returned;
            // elements with errors are passed over so the reparse starts from a well-formed tag.
            node = node?.Parent;
            while (node != null)
            {
                if (node.NodeType == (int)XmlNodeType.OpenTagName && !node.HasErrors)
                    return node;
                node = node.Parent;
            }
            return null;
        }

		/// <see cref="XmlParser.ResetCodeCompletionChars"/>
        public override void ResetCodeCompletionChars()
        {
            CodeCompletionChars = SyntaxParserConsts.DefaultXmlCodeCompletionChars.ToCharArray();
        }

		/// <see cref="XmlParser.ShouldSerializeCodeCompletionChars"/>
        public override bool ShouldSerializeCodeCompletionChars()
        {
            return new string(CodeCompletionChars) != SyntaxParserConsts.DefaultXmlCodeCompletionChars;
        }

        /// <summary>
        /// Clears XSD schema.
        /// </summary>
        public void ClearSchemas()
		{
			// Fields are cleared directly so the setters do not start a reload; the Schemas and
			// Namespaces setters still push null to the settings and the repository.
			schemaNames = null;
            schemaURLs = null;
            Schemas = null;
            Namespaces = null;
		}

		/// <see cref="XmlParser.FinishParsing"/>
        protected override void FinishParsing(ISyntaxParser parser)
		{
			XmlParserWithSchema xmlParser = parser as XmlParserWithSchema;
			if(xmlParser == null)
				return;

			Schemas = xmlParser.Schemas;
            namespaces = xmlParser.Namespaces;
			schemaURLs = xmlParser.SchemaURLs;
			// The list is handed over rather than shared, and the other parser gets a fresh one,
			// so its next Validate clearing its own list cannot erase the errors taken over here.
			semanticErrors = xmlParser.semanticErrors;
			xmlParser.semanticErrors = new List<SyntaxError>();

            base.FinishParsing(parser);
        }

        /// <summary>
        /// Updates URL's of schemas.
        /// </summary>
        protected virtual void UpdateSchemaURLs()
        {
			// Sources are collected in order: file beside the document, xml-model instructions,
			// then root attributes. Distinct keeps the first occurrence, so "a.xsd" found both
			// beside the file and in xsi:schemaLocation is loaded once.
			IList<string> schemaUrls = new List<string>();

            if (DefaultLoadSchemasFromFileName)
                LoadSchemasFromXmlFileName(schemaUrls);

            if (DefaultLoadSchemasFromXmlModel)
                LoadSchemasFromXmlModel(schemaUrls);

            if (DefaultLoadSchemasFromXmlAttributes)
                LoadSchemasFromXmlAttribute(schemaUrls);

            if (DefaultLoadNamespacesFromXmlFileName)
                LoadNamespacesFromXmlFileName();

            // No entries sets SchemaURLs to null, which clears Schemas and switches validation
            // off.
            if (schemaUrls.Count > 0)
				SchemaURLs = schemaUrls.Distinct().ToArray();
			else
				SchemaURLs = null;
        }

        /// <summary>
        /// Reparses block of the text which is currently in the code editor.
        /// </summary>
        /// <param name="node">The node which is opened now.</param>
        /// <param name="position">The position from where we need update.</param>
        protected virtual bool ReparseBlock(ISyntaxNode node, Point position)
        {
            // Parsing restarts at the start of the open tag and rebuilds only that tag's subtree.
            Reset(node.Position.Y, node.Position.X, 0);
            node.Clear();
            ParseTag(node);
            return true;
        }

        /// <summary>
        /// Loads an XSD schemas from file.
        /// </summary>
        protected virtual void LoadSchemasFromFile()
		{
            // A handler that reports Handled takes over loading; the files are then not read here
            // and Schemas stays as the handler leaves it.
            if (OnLoadSchema()) return;

            if (schemaNames != null && schemaNames.Length != 0)
			{
				XmlSchemaSet schemas = new XmlSchemaSet();
				try
				{
                    foreach (string item in schemaNames)
                        try
                        {
                            if (File.Exists(item))
                                using (FileStream stream = File.OpenRead(item))
                                {
                                    XmlSchema schema = XmlSchema.Read(stream, null);
                                    schemas.Add(schema);
                                }
                        }
                        catch
                        {
                        }
					// A failed compile is swallowed and the set is still assigned; unreadable or
					// missing files are skipped one by one, so the set may be empty, and Validate
					// then returns early.
					schemas.Compile();
				}
				catch
				{
				}
				Schemas = schemas;
			}
		}

        /// <summary>
        /// Loads an XSD schemas from URL.
        /// </summary>
        protected virtual void LoadSchemasFromURL()
        {
            if (OnLoadSchema()) return;

            if (schemaURLs != null && schemaURLs.Length != 0)
            {
                XmlSchemaSet schemas = new XmlSchemaSet();
                try
                {
                    foreach (string item in schemaURLs)
                        try
                        {
                            string realItem = item;
                            // Relative paths are resolved against the document's folder; web URLs
                            // are kept as they are, and File.Exists returns false for them, so
                            // only local files are read here.
                            if (!string.IsNullOrEmpty(FileName) && !Path.IsPathRooted(item) && !IsWebUrl(item))
                                realItem = Path.Combine(Path.GetDirectoryName(FileName), item);
                            realItem = realItem.Replace('\\', '/');
                            if (File.Exists(realItem))
                                using (FileStream stream = File.OpenRead(realItem))
                                {
                                    XmlSchema schema = XmlSchema.Read(stream, null);
                                    schemas.Add(schema);
                                }
                        }
                        catch
                        {
                        }
                    schemas.Compile();
                }
                catch
                {
                }
                Schemas = schemas;
            }
        }

        /// <summary>
        /// Gets value indicating whether the specified URL is a Web adress.
        /// </summary>
        /// <param name="url">The URL to check.</param>
        protected bool IsWebUrl(string url)
        {
            // The prefix check ignores case; only http and https count as web addresses.
            url = url.ToLower();
            return url.StartsWith("http://") || url.StartsWith("https://");
        }

        /// <summary>
        /// Adds the schema file with the XML file's name and 'xsd' extension, if it exists.
        /// </summary>
        /// <param name="schemaUrls">The list of relative or absolute paths to 
        /// the schema files.</param>
        protected virtual void LoadSchemasFromXmlFileName(IList<string> schemaUrls)
        {
            if (!string.IsNullOrEmpty(FileName))
            {
                // Only the file name is added, e.g. "order.xsd" for a document named order.xml;
                // LoadSchemasFromURL resolves it back against the document's folder.
                string schemaName = Path.ChangeExtension(FileName, "xsd");
                if (File.Exists(schemaName))
                    schemaUrls.Add(Path.GetFileName(schemaName));
            }
        }

        /// <summary>
        /// Adds the schema files referenced by the 'xml-model' processing instructions.
        /// </summary>
        /// <param name="schemaUrls">The list of relative or absolute paths to 
        /// the schema files.</param>
        protected virtual void LoadSchemasFromXmlModel(IList<string> schemaUrls)
        {
            if (SyntaxTree.Root.HasChildren)
            {
                // Processing instructions appear in the tree as element nodes whose names start
                // with '?'.
                IEnumerable<ISyntaxNode> xmlModels = SyntaxTree.Root.ChildList.Where(x =>
                    x.NodeType == (int)XmlNodeType.OpenTagName &&
                    x.Name == "?xml-model");
                if (xmlModels != null)
                {
                    foreach (ISyntaxNode item in xmlModels)
                    {
                        ISyntaxNode href = item.FindNode((int)XmlNodeType.Attributes)?.ChildList?.
                            FirstOrDefault(x => x.NodeType == (int)XmlNodeType.Value && x.Name == "href");
                        ISyntaxAttribute hrefValue = href?.FindAttribute(XmlNodeType.Value.ToString());
                        string url = hrefValue?.Value.ToString().Trim('\"', '\'');
                        if (!string.IsNullOrEmpty(url))
                            schemaUrls.Add(url);
                    }
                }
            }
        }

        /// <summary>
        /// Loads namespaces from attribute 'xmlns' of XML file.
        /// </summary>
        protected virtual void LoadNamespacesFromXmlFileName()
        {
            Dictionary<string, string> nameSpaces = new Dictionary<string, string>();

            if (SyntaxTree.Root.HasChildren)
            {
                // The root is the first element that is neither a processing instruction ('?') nor
                // a declaration ('!').
                ISyntaxNode node = SyntaxTree.Root.ChildList.FirstOrDefault(x =>
                    x.NodeType == (int)XmlNodeType.OpenTagName &&
                    !x.Name.StartsWith("?") && !x.Name.StartsWith("!"));
                if (node != null)
                {
                    ISyntaxNode attributes = node.FindNode((int)XmlNodeType.Attributes);
                    if (attributes != null)
                    {
                        IEnumerable<ISyntaxNode> xsi = attributes.ChildList.Where(x =>
                            x.NodeType == (int)XmlNodeType.Value &&
                            x.Name.StartsWith("xmlns:"));
                        if(xsi != null)
                        {
                            foreach (ISyntaxNode item in xsi)
                            {
                                ISyntaxAttribute schemaRef = item.FindAttribute(XmlNodeType.Value.ToString());
                                if (schemaRef != null)
                                {
                                    string value = schemaRef.Value.ToString().Trim('\"', '\'');
                                    // Keyed by namespace URI with the prefix as value, e.g.
                                    // xmlns:p="urn:a" gives ["urn:a"] = "p". A repeated URI keeps
                                    // the last prefix; a default xmlns without a prefix is not
                                    // collected.
                                    nameSpaces[value] = item.Name.Substring("xmlns:".Length);
                                }
                            }
                        }
                    }
                }
            }

            // An empty map becomes null so the repository sees no namespaces rather than an empty
            // table.
            Namespaces = nameSpaces.Count > 0 ? nameSpaces : null;
        }

        /// <summary>
        /// Adds the schema files referenced by the schema location attributes of the root node.
        /// </summary>
        /// <param name="schemaUrls">The list of relative or absolute paths to 
        /// the schema files.</param>
        protected virtual void LoadSchemasFromXmlAttribute(IList<string> schemaUrls)
        {
            if (SyntaxTree.Root.HasChildren)
            {
                ISyntaxNode node = SyntaxTree.Root.ChildList.FirstOrDefault(x =>
                    x.NodeType == (int)XmlNodeType.OpenTagName &&
                    !x.Name.StartsWith("?") && !x.Name.StartsWith("!"));
                if (node != null)
                {
                    // Contains is case-sensitive, so this matches schemaLocation but not
                    // noNamespaceSchemaLocation; the latter is looked up only when no
                    // schemaLocation attribute is present.
                    ISyntaxNode schemaLocation = node.FindNode((int)XmlNodeType.Attributes)?.ChildList?.
                        FirstOrDefault(x => x.NodeType == (int)XmlNodeType.Value && x.Name.Contains("schemaLocation"));
                    ISyntaxAttribute schemaLocationRef = schemaLocation?.FindAttribute(XmlNodeType.Value.ToString());
                    string lineRef = schemaLocationRef != null ? schemaLocationRef.Value.ToString() : null;

                    if(schemaLocation == null)
                    {
                        schemaLocation = node.FindNode((int)XmlNodeType.Attributes)?.ChildList?.
                            FirstOrDefault(x => x.NodeType == (int)XmlNodeType.Value && x.Name.Contains("noNamespaceSchemaLocation"));
                        schemaLocationRef = schemaLocation?.FindAttribute(XmlNodeType.Value.ToString());
                        lineRef = schemaLocationRef != null ? schemaLocationRef.Value.ToString() : null;
                    }

                    if (!string.IsNullOrEmpty(lineRef))
                    {
                        // Each line of the attribute value is one entry. A namespace/location pair
                        // on a line yields its second token, e.g. "urn:a a.xsd" gives "a.xsd";
                        // only the first pair on a line is taken.
                        string[] lines = lineRef.SplitToLines();
                        foreach (string line in lines)
                        {
                            string url = line.Trim('\"', '\'', ' ');
                            if (!string.IsNullOrEmpty(url))
                            {
                                url = ExtractSchemarLocationURL(url);
                                schemaUrls.Add(url);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inits settings for current parser.
        /// </summary>
        protected virtual void InitSettings()
        {
            settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;
            // Without this flag schema warnings are not raised, so only errors would be listed.
            settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
            settings.ValidationEventHandler += new ValidationEventHandler(ValidationHandler);
        }

		/// <see cref="XmlParser.AssignParser"/>
        protected override void AssignParser(ISyntaxParser parser)
		{
			base.AssignParser(parser);

			XmlParserWithSchema xmlParser = parser as XmlParserWithSchema;
			if(xmlParser == null)
				return;

			xmlParser.schemaNames = schemaNames;
			xmlParser.schemaURLs = schemaURLs;
			xmlParser.Schemas = Schemas;
			xmlParser.Namespaces = Namespaces;
			// The handler is copied only when the target has none, so its own subscribers are
			// kept.
			if(xmlParser.LoadSchema == null)
				xmlParser.LoadSchema = LoadSchema;
		}

        /// <summary>
        /// Handles the event of failed validation.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Parameters of the event.</param>
        protected void ValidationHandler(object sender, ValidationEventArgs e)
        {
            // Schema exceptions carry 1-based line and column numbers; events with no line (0) or
            // past the end of the text are dropped.
            int lineIndex = e.Exception.LineNumber - 1;
            if (lineIndex < 0 || lineIndex >= Strings.Count)
                return;
            string line = Strings[lineIndex];
			SyntaxError error = new SyntaxError(
				new Point(MathUtilities.Clamp(
					e.Exception.LinePosition - 1, 0, line.Length - 1), lineIndex),
					string.Empty, e.Message);
            error.ErrorType = e.Severity == XmlSeverityType.Warning ?
                SyntaxErrorType.Warning : SyntaxErrorType.Error;
            // The underline covers the whole run of letters and digits around the reported column.
            error.Range = FindRange(line, error.Position);
            semanticErrors.Add(error);
        }

        /// <summary>
        /// Validates the file.
        /// </summary>
        protected virtual void Validate()
        {
			// Cleared first so errors from an earlier run disappear even when there is no schema
			// to validate against.
			semanticErrors.Clear();
            if (Schemas == null || Schemas.Count == 0 || Strings == null)
				return;

            using (StringReader stringReader = new StringReader(Strings.Text))
            {
                try
				{
                    // The reader validates while loading and reports through the settings handler;
                    // a well-formedness exception ends validation, keeping the errors collected so
                    // far.
                    XmlReader reader = XmlReader.Create(stringReader, settings);
                    XmlDocument document = new XmlDocument();
                    document.Load(reader);
					document.Validate(ValidationHandler); 
                }
                catch
                {
                }
            }
        }

        private string ExtractSchemarLocationURL(string url)
        {
            // The second token is taken as the location; text without whitespace between two
            // tokens does not match and is returned unchanged.
            Regex rx = new Regex(@"\s*([^\s]+)\s+([^\s]+)\s*");
            Match match = rx.Match(url);
            if (match.Success && match.Groups.Count >= 2)
                return match.Groups[2].Value;
            return url;
        }

		private IRange FindRange(string line, Point point)
		{
			int start = point.X;
			// Example: for the line "  <itm/>" and column 3, start stays 3 because '<' stops it,
			// and end moves to 6, covering "itm".
			while(start > 0 && char.IsLetterOrDigit(line[start - 1]))
				start--;

			int end = point.X;
			while (end < line.Length && char.IsLetterOrDigit(line[end]))
				end++;

			return new Range(new Point(start, point.Y), new Point(end, point.Y));
		}


        /// <summary>
        /// Represents event arguments for <see cref="XmlParserWithSchema.LoadSchema"/> event.
        /// </summary>
        public class LoadSchemaEventArgs : EventArgs
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="LoadSchemaEventArgs"/> class.
            /// </summary>
            /// <param name="schemaNames">The relative or absolute paths to the schema files.</param>
            /// <param name="schemaURLs">The URLs of the schema files.</param>
            public LoadSchemaEventArgs(string[] schemaNames, string[] schemaURLs)
            {
                SchemaNames = schemaNames;
                SchemaURLs = schemaURLs;
            }

            /// <summary>
            /// Gets or sets paths to XSD files for validation.
            /// </summary>
            public string[] SchemaNames { get; set; }

            /// <summary>
            /// Gets or sets URLs to XSD files for validation.
            /// </summary>
            public string[] SchemaURLs { get; set; }

            /// <summary>
            /// Gets or sets value indicating whether error had been handled.
            /// </summary>
            public bool Handled { get; set; }
        }
    }
}
