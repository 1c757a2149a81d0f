/*
 * Converts objects to UTF-8 XML text or files with XmlSerializer and reads XML text back into a
 * given type. SerializeToFile builds its text through SerializeToString, so file and string output
 * match, and both are written without a byte order mark. Serialization failures are logged and
 * rethrown with the whole inner-exception chain in one message.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace TangramLib.core
{
    public static class Xml 
    {
        public static string? SerializeToString(object obj)
        {
            try {
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Mapping an empty prefix to an empty namespace stops the serializer adding
                // xmlns:xsi and xmlns:xsd to the root element.
                ns.Add("", "");
                XmlSerializer serializer = new XmlSerializer(obj.GetType());
                var utf8noBom = new UTF8Encoding(false);
                using (var ms = new MemoryStream())
                {
                    using (var sw = new StreamWriter(ms, utf8noBom))
                    {
                        serializer.Serialize(sw, obj, ns);
                        return utf8noBom.GetString(ms.ToArray());
                    }
                }
            } catch(Exception ex) { Console.WriteLine(ex);  throw new Exception(core.Exceptions.FormatMessage(ex));  }
        }

        public static void SerializeToFile(string filename, object obj)
        {
            string content = SerializeToString(obj);
            File.WriteAllText(filename, content, new UTF8Encoding(false));
        }

        public static T DeserializeFromString<T>(string xmlString)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            using (StringReader reader = new StringReader(xmlString))
            {
                // Malformed XML makes Deserialize throw InvalidOperationException, which is not
                // caught here.
                return (T)serializer.Deserialize(reader)!;
            }
        }

    }
}
