/*
 * Creates XmlReader instances from a stream, a text reader or a URI. All of them share one
 * settings object built once in the static constructor, with DTD processing prohibited and
 * XmlResolver set to null.
 */
namespace DrameVel.Cof.Framework.Utilities
{
    using System.IO;
    using System.Xml;

    public static class FortifiedXmlReaderFactory
    {
        private static readonly XmlReaderSettings FortifiedSettings;

        static FortifiedXmlReaderFactory()
        {
            FortifiedSettings = CreateFortifiedSettings();
        }

        /// <summary>
        /// Each call returns a new settings object, so a caller can change its copy without
        /// affecting the shared one.
        /// </summary>
        public static XmlReaderSettings CreateFortifiedSettings()
        {
            return new XmlReaderSettings
            {
                DtdProcessing = DtdProcessing.Prohibit,
                XmlResolver = null
            };
        }

        public static XmlReader Create(Stream input)
        {
            return XmlReader.Create(input, FortifiedSettings);
        }

        public static XmlReader Create(TextReader input)
        {
            return XmlReader.Create(input, FortifiedSettings);
        }

        public static XmlReader Create(string inputUri)
        {
            return XmlReader.Create(inputUri, FortifiedSettings);
        }
    }
}
