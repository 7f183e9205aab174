/*
 * Reads a launcher XML document that carries a precalculation section. It takes the data and UI
 * locales from the first Precalculation element and a local path with environment variables
 * expanded. It takes the connection from the data connections element when one exists, and from
 * the platform connection otherwise.
 */
using System;
using System.Xml;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.launcher
{
    public class CrLauncherFilePrecalculation : CrLauncherFile
    {
        private const string DataLocaleName = "DataLocale";
        private const string UiLocaleName = "Locale";

        public string LocalPath { get; private set; }
        public string DataLocale { get; private set; }
        public string UILocale { get; private set; }
        public string LauncherFilePath { get; set; }

        public CrLauncherFilePrecalculation(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            InitializeFromXmlDocument(xmlDocument);
        }

        private void InitializeFromXmlDocument(XmlDocument document)
        {
            ParsePrecalculation(document);
        }

        private void ParsePrecalculation(XmlDocument document)
        {
            var preCalculationNode = document.GetElementsByTagName("Precalculation");

            // Without a Precalculation element, both locales stay null.
            if(preCalculationNode.Count < 1)
                return;

            DataLocale = CoUtils.GetNodeValueAsString(preCalculationNode.Item(0), DataLocaleName);
            UILocale = CoUtils.GetNodeValueAsString(preCalculationNode.Item(0), UiLocaleName);
        }

        protected override void ParseConnection(XmlDocument document)
        {
            _hasDataConnectionsElement = ParseDataConnections(document);
            // Platform connection parsing runs only when ParseDataConnections finds no data
            // connections element, so the two sources never both apply.
            if (_hasDataConnectionsElement) return;

            ParsePlatformConnection(document);
        }

        protected override void ParseOpenObjectTypeDocument(XmlNodeList nodes)
        {
            base.ParseOpenObjectTypeDocument(nodes);

            var localPath = CoUtils.GetNodeValueAsString(nodes.Item(0), "LocalPath");

            // An empty or missing LocalPath leaves the property null. Otherwise, variables such as
            // %TEMP% inside it are replaced by their current values.
            if (!String.IsNullOrEmpty(localPath))
            {
                LocalPath = Environment.ExpandEnvironmentVariables(localPath);
            }
        }
    }
}
