/*
 * Builds a tree of DestinationNode objects from an XML logon tree, matching its Item elements by
 * name against a caller-supplied list of RfcDestination objects. The constructor loads the XML
 * once through the content loader; if loading fails, the document stays null. GetTopLevelNodes
 * turns the children of the Nodes element into nodes, loads hierarchy folders recursively, and
 * records each node by UniqueId in mAllNodes. Destinations whose names do not occur in the
 * Connections section become "lost children". They are attached under the Connections folder, or
 * returned flat as the top level when there is no root folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using DrameVel.Cof.ConnectionService.BusinessWarehouse.Rfc;
using DrameVel.Cof.ConnectionService.Hierarchy;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.SapLogonIniParsing
{
    /// <summary>
    /// Provides access elements from a given SAPLogon.xml configuration.
    /// </summary>
    public class SapLogonTreeReader
    {
        #region Private member variables

        /// <summary>
        /// Destinations to match against Item elements by Name; also the source of lost children.
        /// May be null, in which case no Item resolves and there are no lost children.
        /// </summary>
        private List<RfcDestination> mSystemInfos;
        /// <summary>
        /// Appended to on each GetTopLevelNodes call and never cleared.
        /// </summary>
        private readonly List<DestinationNode> mTopLevelNodes = new List<DestinationNode>();
        /// <summary>
        /// Null when the XML could not be loaded; every tree access checks this before use.
        /// </summary>
        private XmlDocument mSapLogonTree;
        /// <summary>
        /// Index of loaded nodes by UniqueId; the first node with a given id is kept and later
        /// duplicates are ignored.
        /// </summary>
        private readonly Dictionary<string, IDestinationNode> mAllNodes = new Dictionary<string, IDestinationNode>();
        private IFileContentLoader mLogonTreeFileContentLoader;

        #endregion
        internal SapLogonTreeReader(IFileContentLoader logonTreeLogonTreeFileContentLoader, List<RfcDestination> systemInfos)
        {
            mLogonTreeFileContentLoader = logonTreeLogonTreeFileContentLoader;
            mSystemInfos = systemInfos;
            // Parsing happens eagerly here, so the content loader is read exactly once per reader.
            CreateSapLogonTree();
        }

        /// <summary>
        /// Gets the nodes on the root node level
        /// </summary>
        public List<IDestinationNode> GetTopLevelNodes()
        {
            // This is the node for the Nodes element itself; only its children become top-level
            // nodes, not the folder.
            var rootFolder = GetRootFolderInternal();

            if (rootFolder != null)
            {
                var firstLevelXmlNode = rootFolder.XmlNode;
                var firstLevelNodes = GetChildren(firstLevelXmlNode);

                mTopLevelNodes.AddRange(firstLevelNodes);

                // call LoadChildren() only for root folder children that have already been read
                foreach (var node in firstLevelNodes)
                {
                    // Each call recurses through the whole subtree, so after this loop every
                    // folder below the root has its children attached.
                    LoadChildren(node);
                }

                // Runs after LoadChildren has already indexed the deeper nodes, so the first-level
                // nodes are indexed last.
                AddToAllNodes(firstLevelNodes);
            }
            else
            {
                // Without a usable root folder the tree is flat: every destination not found in
                // the XML becomes a top-level node. With no XML document loaded at all, that is
                // every destination.
                var lostChildren = GetLostChildren();

                mTopLevelNodes.AddRange(lostChildren);
            }

            return (from node in mTopLevelNodes
                    select (IDestinationNode)node).
                    ToList();
        }

        /// <summary>
        /// Gets the "lost children" from the sap system info list
        /// </summary>
        /// <returns>List of lost Children</returns>
        private List<DestinationNode> GetLostChildren()
        {
            var cChildren = new List<DestinationNode>();
            if (mSystemInfos != null)
            {
                // Stays empty when no document is loaded, so no name is found and every
                // destination counts as lost.
                string connectionsRootNode = "";

                // if the SapLogonTree is not loaded, it will not be taken
                // into account to evaluate possible lost children
                if (mSapLogonTree != null)
                {
                    // Matching works on the raw inner XML text of Connections, not on parsed
                    // attributes.
                    connectionsRootNode = mSapLogonTree.DocumentElement.SelectSingleNode(@"Nodes/Connections").InnerXml;
                }

                foreach (RfcDestination lSysInfo in mSystemInfos)
                {
                    // look for destination name with surrounded ""
                    string searchString = "\"" + lSysInfo.Name + "\"";
                    // Attribute values are serialized in double quotes, so a destination named
                    // Prod matches the text name="Prod".
                    int countRetval = connectionsRootNode.IndexOf(searchString);
                    if (countRetval < 0)
                    {
                        // look for the HTML-encoded destination name
                        string encodedDest = System.Web.HttpUtility.HtmlEncode(lSysInfo.Name);
                        // Handles names with XML-escaped characters. For example, R&D is stored as
                        // R&amp;D, so the quoted search fails but the encoded form is found. This
                        // second search is not quoted and matches any occurrence of the encoded
                        // text.
                        countRetval = connectionsRootNode.IndexOf(encodedDest);
                        if (countRetval < 0)
                        {
                            // Lost children become destination nodes labelled by description, with
                            // no XmlNode attached.
                            DestinationNode lTreeNode = CreateOpenTreeNodeFromSystemInfo(lSysInfo);
                            cChildren.Add(lTreeNode);
                        }
                    }
                }
            }
            return cChildren;
        }

        /// <summary>
        /// gets tree node from system info
        /// </summary>
        /// <param name="lSysInfo">sysinfo</param>
        /// <returns>a tree node</returns>
        private DestinationNode CreateOpenTreeNodeFromSystemInfo(RfcDestination lSysInfo)
        {
            var result = new DestinationNode(lSysInfo.Description, DestinationNodeType.DestinationNode, "")
            {
                Destination = lSysInfo,
                Name = lSysInfo.Name,
                Description = lSysInfo.Description
            };
            return result;
        }

        /// <summary>
        /// Skips nodes whose UniqueId is already present, so re-adding the same nodes does not
        /// throw.
        /// </summary>
        private void AddToAllNodes(List<DestinationNode> iChildren)
        {
            foreach (DestinationNode lNode in iChildren)
            {
                if (!mAllNodes.ContainsKey(lNode.UniqueId))
                {
                    mAllNodes.Add(lNode.UniqueId, lNode);
                }
            }
        }
        /// <summary>
        /// Gets the childconfig trees for the passed xml node containing children.
        /// </summary>
        /// <param name="lParentXmlNode">the parent xml node</param>
        /// <returns>the child nodes</returns>
        private List<DestinationNode> GetChildren(XmlNode lParentXmlNode)
        {
            // Returns null rather than an empty list both for a null parent and for a parent whose
            // children all resolve to null; callers must check for null.
            if (lParentXmlNode == null) return null;

            var lChildren = new List<DestinationNode>();

            foreach (XmlNode lNode in lParentXmlNode.ChildNodes)
            {
                DestinationNode lTreeNode = GetTreeNode(lNode);

                if (lTreeNode != null)
                {
                    lChildren.Add(lTreeNode);
                }
            }
            return lChildren.Count > 0 ? lChildren : null;
        }

        private DestinationNode GetRootFolderInternal()
        {
            if (mSapLogonTree != null)
            {
                // The path is relative to the document element, so the expected layout is
                // root/Nodes.
                var cRootXmlNode = mSapLogonTree.DocumentElement.SelectSingleNode("Nodes");

                if (cRootXmlNode == null)
                {
                    TraceLog.Debug(FrameworkLogCategory.Default, "mSapLogonTree exists but 'Nodes' element has not been found!");
                    return null;
                }
                // The Nodes element has no name attribute unless one is present, so it normally
                // becomes a hierarchy node named "Nodes".
                return GetTreeNode(cRootXmlNode);
            }
            return null;
        }

        /// <summary>
        /// Gets the TreeNode for a given XmlNode.
        /// </summary>
        /// <param name="lXmlNode">the xml node</param>
        /// <returns>the resulting TreeNode</returns>
        private DestinationNode GetTreeNode(XmlNode lXmlNode)
        {
            // Shortcuts elements and their whole subtree are left out of the tree.
            if (lXmlNode.Name == "Shortcuts")
            {
                return null;
            }

            string lName = lXmlNode.Name;
            string lDescription = string.Empty;

            // The name attribute, when present, overrides the element name as the node label.
            if (lXmlNode.Attributes["name"] != null)
            {
                lName = lXmlNode.Attributes["name"].Value;
            }

            var lNodeType = DestinationNodeType.HierarchyNode;

            RfcDestination lSysInfo = null;
            // An Item that resolves to no known destination returns null and is dropped from the
            // tree.
            if (lXmlNode.Name == "Item")
            {
                lNodeType = DestinationNodeType.DestinationNode;

                lSysInfo = GetSystemInfo(lXmlNode);
                if (lSysInfo != null)
                {
                    lDescription = lSysInfo.Description;
                }
                else
                {
                    return null;
                }
            }

            var lTreeNode = new DestinationNode(lName, lNodeType, "");
            // Only folders keep their XmlNode, which LoadChildren needs to read their children;
            // destination nodes carry the RfcDestination instead.
            if (lNodeType == DestinationNodeType.HierarchyNode)
            {
                lTreeNode.XmlNode = lXmlNode;
                lDescription = lName;
            }
            else
            {
                lTreeNode.Destination = lSysInfo;
            }

            lTreeNode.Name = lName;
            lTreeNode.Description = lDescription;
            lTreeNode.Type = lNodeType;
            return lTreeNode;
        }

        private void LoadChildren(DestinationNode cTreeNode)
        {
            // Clearing first means that calling LoadChildren again on the same node replaces its
            // children instead of duplicating them.
            cTreeNode.Nodes.Clear();
            if (cTreeNode.Type != DestinationNodeType.HierarchyNode)
            {
                return;
            }
            XmlNode cParentXmlNode = cTreeNode.XmlNode;

            List<DestinationNode> lChildren = GetChildren(cParentXmlNode);

            if (lChildren != null)
            {
                foreach (DestinationNode lChild in lChildren)
                {
                    // Each child is attached, indexed and then expanded depth-first, so the
                    // recursion depth follows the XML nesting depth.
                    cTreeNode.AddChild(lChild);

                    if (!mAllNodes.ContainsKey(lChild.UniqueId))
                    {
                        mAllNodes.Add(lChild.UniqueId, lChild);
                    }

                    LoadChildren(lChild);
                }
            }

            // Special handling for root item 'Connections'
            // If there are system infos left, these are the lost children
            if (cTreeNode.Id == "Connections")
            {
                // The lost-children search runs again for every node whose Id is "Connections".
                // This happens after its regular children are attached, so lost destinations
                // always appear last.
                List<DestinationNode> lLostChildren = GetLostChildren();

                foreach (DestinationNode lLostChild in lLostChildren)
                {
                    cTreeNode.AddChild(lLostChild);
                    // The parent link is set explicitly for lost children.
                    lLostChild.Parent = cTreeNode;

                    if (!mAllNodes.ContainsKey(lLostChild.UniqueId))
                    {
                        mAllNodes.Add(lLostChild.UniqueId, lLostChild);
                    }
                }
            }
        }

        /// <summary>
        /// Resolves an Item element to a destination. The name attribute is used first, but a
        /// non-empty linkto overrides it with the name of the Connections Item whose uuid equals
        /// the linkto value. For example, name="Old" linkto="u1" with a Connections Item uuid="u1"
        /// name="Prod" looks up "Prod".
        /// </summary>
        private RfcDestination GetSystemInfo(XmlNode iXmlNode)
        {
            // if 'linkto' is available, we assume 'name' is wrong and 'linkto' refers to the right connection
            RfcDestination result = null;
            string lName = null;
            if (iXmlNode.Attributes != null)
            {
                var nameAttribute = iXmlNode.Attributes["name"];
                if (nameAttribute != null)
                {
                    lName = nameAttribute.Value;
                }

                var toAttribute = iXmlNode.Attributes["linkto"];
                if (toAttribute != null)
                {
                    string lUuid = toAttribute.Value;

                    if (!string.IsNullOrEmpty(lUuid))
                    {
                        // The uuid is inserted directly into the XPath string, and only Items
                        // under a Connections element are searched.
                        var cNode = mSapLogonTree.SelectSingleNode("//Connections/Item[@uuid = '" + lUuid + "']");
                        if (cNode != null && cNode.Attributes != null)
                        {
                            var destNameAttribute = cNode.Attributes["name"];
                            if (destNameAttribute != null)
                            {
                                string lAttVal = destNameAttribute.Value;
                                // An empty or missing name on the linked Item keeps the element's
                                // own name.
                                if (!string.IsNullOrEmpty(lAttVal))
                                {
                                    lName = lAttVal;
                                }
                            }
                        }
                    }
                }
            }

            if (mSystemInfos != null)
            {
                foreach (RfcDestination lSysInfo in mSystemInfos)
                {
                    // The first destination whose Name equals the resolved name wins, using
                    // case-sensitive ordinal comparison; a null name matches nothing.
                    if (lName != null && lSysInfo.Name == lName)
                    {
                        result = lSysInfo;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// initializes Sap Logon Tree with Saplogon.xml
        /// </summary>
        private void CreateSapLogonTree()
        {
            try
            {
                this.mSapLogonTree = new XmlDocument();
                // The whole content is read into a string first, then parsed through
                // FortifiedXmlReaderFactory.
                using (System.IO.TextReader tr = new System.IO.StringReader(mLogonTreeFileContentLoader.GetContent()))
                using (var reader = FortifiedXmlReaderFactory.Create(tr))
                {
                    this.mSapLogonTree.Load(reader);
                }
            }
            catch (Exception e)
            {
                // Any failure, whether reading the content or parsing it, leaves the reader usable
                // but with no tree, so it falls back to the flat lost-children list.
                this.mSapLogonTree = null;
                TraceLog.Warn(FrameworkLogCategory.Default, string.Format("Not able to load SapLogonTree from {0}", mLogonTreeFileContentLoader.ToString()));
                TraceLog.Warn(FrameworkLogCategory.Default, e);
            }
        }
    }
}
