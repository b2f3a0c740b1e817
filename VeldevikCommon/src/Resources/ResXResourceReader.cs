using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Xml;

namespace Veldevik.Common.Resources
{
    /// <summary>
    /// Reads the data entries of a .resx file. A value with a type is converted from its text by
    /// the type's converter; a value without one is a string. A value with the base64 byte array
    /// mimetype is its bytes, converted from them by the type's converter when its type is not byte[].
    /// </summary>
    public class ResXResourceReader : IResourceReader
    {
        private readonly string fileName;

        public ResXResourceReader(string fileName)
        {
            this.fileName = fileName;
        }

        public IDictionaryEnumerator GetEnumerator()
        {
            var doc = new XmlDocument();
            doc.Load(fileName);

            var entries = new Hashtable();
            foreach (XmlElement data in doc.SelectNodes("/root/data")!)
            {
                var text = data.SelectSingleNode("value")?.InnerText;
                var typeName = data.GetAttribute("type");
                object? value = text;
                if (data.GetAttribute("mimetype") == "application/x-microsoft.net.object.bytearray.base64" && text != null)
                    value = Convert.FromBase64String(text);
                if (typeName.Length > 0 && text != null)
                {
                    var type = Type.GetType(typeName, true)!;
                    if (value is byte[] bytes)
                        value = type == typeof(byte[]) ? bytes : TypeDescriptor.GetConverter(type).ConvertFrom(null, CultureInfo.InvariantCulture, bytes);
                    else
                        value = TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.InvariantCulture, text);
                }

                entries[data.GetAttribute("name")] = value;
            }

            return entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }
}
