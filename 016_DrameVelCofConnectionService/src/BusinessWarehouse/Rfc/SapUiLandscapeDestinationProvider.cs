/*
 * Loads RFC destinations and their hierarchical tree from the SAP UI landscape configuration
 * through one ISapUiLandscapeService, picked on each load. A COM-based service is used when the
 * enablement checker allows it; otherwise an XML-based service reads the local landscape file and,
 * if set, a server file. Both services get the same localized labels for the connections and
 * favorites nodes. A load stores the flat list and the tree nodes in fields that the public
 * getters then read.
 */
using DrameVel.Cof.ConnectionService.Hierarchy;
using DrameVel.Cof.ConnectionService.SAPUILandscape;
using DrameVel.Cof.ConnectionService.SAPUILandscape.ComApiUsage;
using DrameVel.Cof.ConnectionService.SAPUILandscape.Interfaces;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Connection;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.Rfc
{
    /// <summary>
    /// Helper class to read connection data (system entries) from sapUiLandscape.xml and (if present) sapUiLandscapeGlobal on network share
    /// </summary>
    internal class SapUiLandscapeDestinationProvider : IDestinationProvider, IDestinationTreeProvider
    {
        /// <summary>
        /// Set by the caller before any getter runs; null or empty makes CreateXmlParserCreate
        /// return null instead of a parser creator.
        /// </summary>
        public string SapUiLandscapeLocalFileName { get; set; }
        /// <summary>
        /// Optional; a second parser creator is added for it only when it is non-empty.
        /// </summary>
        public string SapUiLandscapeServerFileName { get; set; }

        /// <summary>
        /// Guard for GetSystemEntries, which loads only on its first call.
        /// </summary>
        private bool _destinationsInitialized = false;
        private List<IDestination> _destinations = null;
        /// <summary>
        /// Top-level tree nodes from the last load, placed under a fresh root by
        /// GetDestinationsTree.
        /// </summary>
        private List<IDestinationNode> _nodesHierarchical;

        private void GetSystemEntries()
        {
            if (_destinationsInitialized) return;

            GetSystemEntriesFromSapUiLandscape();
            _destinationsInitialized = true;
        }

        private void GetSystemEntriesFromSapUiLandscape()
        {
            ISapUiLandscapeService service;
            var textInfo = new TextInformationForLanguageOptions()
            {
                ConnectionText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ConnectionsNode", "Connections"),
                FavoriteText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.FavoritesNode", "Favorites")
            };

            // When COM is enabled, the two file name properties are not used.
            if (IsComApiEnabled())
            {
                var serviceCom = new SapUiLandscapeServiceComApi();
                serviceCom.SetTextInformationForLanguageOptions(textInfo);
                service = serviceCom;
            }
            else
            {
                var xmlParserCreateList = new List<ISapUiLandscapeXmlParserCreate>();
                // An exception here keeps whatever was added before it, e.g. only the local
                // creator when the server one fails, and the service is still built from that
                // partial list.
                try
                {
                    TraceLog.Info(FrameworkLogCategory.Default, "Adding SAPUILandscapeXmlParser for local file " + SapUiLandscapeLocalFileName);
                    var parserCreator = CreateXmlParserCreate();
                    xmlParserCreateList.Add(parserCreator);

                    if (!string.IsNullOrEmpty(SapUiLandscapeServerFileName))
                    {
                        TraceLog.Info(FrameworkLogCategory.Default, "Adding SAPUILandscapeXmlParser for server file " + SapUiLandscapeServerFileName);
                        var factory = new ParserCreatorFactory();
                        // this implementation does not check if the user has permissions
                        xmlParserCreateList.Add(factory.CreateParserCreator(SapUiLandscapeServerFileName));
                    }
                }
                catch (Exception exception)
                {
                    TraceLog.Error(FrameworkLogCategory.Default, "Error while reading SAPLogon config files; not possible to instantiate one or more ICoSapUiLandscapeXmlParserCreate instances", exception);
                }
                var serviceAnalysisOffice = new SapUiLandscapeServiceAnalysisOffice(xmlParserCreateList);
                serviceAnalysisOffice.SetTextInformationForLanguageOptions(textInfo);
                service = serviceAnalysisOffice;
            }

            // Both results come from the same service instance, so the list and the tree describe
            // one load.
            _destinations = service.GetAllSystemInfos();
            _nodesHierarchical = service.CreateOpenTreeNodesHierarchical();
        }

        /// <summary>
        /// Virtual, like CreateXmlParserCreate, so a subclass can change the choice of source.
        /// </summary>
        protected virtual bool IsComApiEnabled()
        {
            var comChecker = new SAPUILandscapeComEnablementChecker();
            return comChecker.IsEnabledForCom();
        }

        protected virtual ISapUiLandscapeXmlParserCreate CreateXmlParserCreate()
        {
            if (string.IsNullOrEmpty(SapUiLandscapeLocalFileName))
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "SapUiLandscapeLocalFileName does not point to saplogon.ini but is null or empty");
                return null;
            }
            else
            {
                var parserFactory = new ParserCreatorFactory();
                return parserFactory.CreateParserCreator(SapUiLandscapeLocalFileName);
            }
        }

        public List<IProtocol> Protocols
        {
            get
            {
                var result = new List<IProtocol>();
                result.Add(Protocol.Rfc);
                return result;
            }
        }

        /// <summary>
        /// Calls the loader directly, so every call re-reads the sources; the returned list is a
        /// new copy of the loaded one.
        /// </summary>
        public List<IDestination> GetDestinations()
        {
            GetSystemEntriesFromSapUiLandscape();
            return _destinations.ToList();
        }

        public IDestinationNode GetDestinationsTree()
        {
            // Also reloads on each call, then places the loaded top-level nodes under a new node
            // named "root".
            GetSystemEntriesFromSapUiLandscape();

            var result = new DestinationNode("root", DestinationNodeType.HierarchyNode, "");
            result.Nodes.AddRange(_nodesHierarchical);

            return result;
        }
    }
}
