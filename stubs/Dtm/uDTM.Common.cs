// Stand-in for the DTM framework's logging and utilities: only what this DTM calls.
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace uDTM.Common
{
    public interface ILogger
    {
        void Info(string message);

        void Error(string message);

        void Exception(string message, Exception exception);
    }

    /// <summary>
    /// Writes each line with its level to standard error.
    /// </summary>
    public class ConsoleLogger : ILogger
    {
        public void Info(string message) => Console.Error.WriteLine($"INFO  {message}");

        public void Error(string message) => Console.Error.WriteLine($"ERROR {message}");

        public void Exception(string message, Exception exception) => Console.Error.WriteLine($"ERROR {message}: {exception.Message}");
    }
}

namespace uDTM.Common.Utilities
{
    public static class Serializer<T>
    {
        private static readonly XmlSerializer _Serializer = new XmlSerializer(typeof(T));

        /// <summary>
        /// Null when the text is not an XML document of T.
        /// </summary>
        public static T Deserialize(string xml)
        {
            if (xml == null)
            {
                return default(T);
            }
            try
            {
                using (StringReader reader = new StringReader(xml))
                {
                    return (T)_Serializer.Deserialize(reader);
                }
            }
            catch (InvalidOperationException)
            {
                return default(T);
            }
        }

        public static string Serialize(T value)
        {
            XmlSerializerNamespaces noNamespaces = new XmlSerializerNamespaces();
            noNamespaces.Add(string.Empty, string.Empty);
            using (StringWriter text = new StringWriter())
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                _Serializer.Serialize(writer, value, noNamespaces);
                writer.Flush();
                return text.ToString();
            }
        }
    }

    public static class HexConverter
    {
        /// <summary>
        /// Hex text without separators to bytes; FormatException otherwise.
        /// </summary>
        public static byte[] ConvertToByteArray(string hex) => Convert.FromHexString(hex);
    }
}
