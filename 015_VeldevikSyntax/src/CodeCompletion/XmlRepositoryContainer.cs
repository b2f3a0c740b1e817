/*
 * Pairs a resolved schema type with the schema it came from, as stored per path in XmlRepository
 * so that attribute type names resolve within that schema.
 */
using System.Xml.Schema;

namespace Veldevik.Syntax.CodeCompletion
{
    public partial class XmlRepository
    {
        public class XmlSchemaTypeContainer
        {
            public XmlSchemaTypeContainer(XmlSchema schema, XmlSchemaType type)
            {
                Schema = schema;
                SchemaType = type;
            }

            public XmlSchema Schema
            {
                get;
                set;
            }

            public XmlSchemaType SchemaType
            {
                get;
                set;
            }
        }
    }
}
