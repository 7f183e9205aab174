/*
 * Folder node in the object-services tree that lists query views for one key. getProviderChildren
 * passes the proxy, key and node type to an RFC lookup and wraps each returned structure in a
 * BWOsProviderStructureNode set to the folders view. It returns an empty array when the key or
 * node type is null or the lookup yields null. The one-argument overload delegates with a null
 * display mode. The node reports itself as a folder with a fixed type, technical name and
 * localized title.
 */
using java.util;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc;
using dramevel.ip.bi.shared;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes {
    public class BWOsProviderQueryViewFolder : BWOsProviderRfcProxyNode, IOsProviderNode {
        private readonly string m_key;

        private readonly OsNodeType m_nodeType;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BWOsProviderQueryViewFolder(IApplicationBase application, IRfcProxy rfcProxy, string key, OsNodeType nodeType) : base(application, rfcProxy) {
            m_key = key;
            m_nodeType = nodeType;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override IOsProviderNode[] getProviderChildren(OsNodeType[] leafTypes, OsMasterDisplayMode displayMode) {
            // Both values come from the constructor. If either is null, no lookup is made and the
            // caller gets a zero-length array rather than null.
            if ((m_key != null) && ((object)m_nodeType != null)) {
                ArrayList nodes = new ArrayList();

                IOsMasterNodeStructure[] views = BWOsProviderRfcFunctions.getViewsForKey(getProxy(), m_key, m_nodeType);

                if (views != null) {
                    {
                        IOsMasterNodeStructure[] item = views;

                        // Each child node gets this node's application and proxy, so children
                        // query through the same connection. Children keep the order in which the
                        // lookup returned them.
                        foreach (IOsMasterNodeStructure element in item) {
                            BWOsProviderStructureNode node = new BWOsProviderStructureNode(getApplicationBase(), getProxy());
                            node.setMasterView(OsMasterView.FOLDERS);
                            node.setMasterStructure(element);
                            ((List)nodes).add((object)node);
                        }
                    }
                }

                // Passing a typed zero-length array makes toArray return an IOsProviderNode[]
                // sized to the list. Three views give an array of three.
                return (IOsProviderNode[])(object[])((List)nodes).toArray((object[])new IOsProviderNode[0]);
            } else {
                return new IOsProviderNode[0];
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override OsNodeType getType() {
            // Fixed top-level type, independent of m_nodeType, which serves only as a lookup
            // argument.
            return OsNodeTypeTopLevel.SYS_VIRTUAL_AREA_TOPLEVEL;
        }

        public override bool isFolder() {
            return true;
        }

        public virtual OsMasterView getMasterView() {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string getText() {
            // Title is looked up by a fixed key in the SharedText resources, so it follows the
            // current localization.
            return getLocalization().getLocalizedString(Util.getClassFromTypeHandle(typeof(SharedText).TypeHandle), "related_query_views");
        }

        public override string getTechnicalName() {
            return "QueryViewFolder";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void addToHistory() {
            // Any call throws IllegalAccessError, so history is never recorded from this node.
            throw new java.lang.IllegalAccessError();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override IOsProviderNode[] getProviderChildren(OsNodeType[] leafTypes) {
            return getProviderChildren(leafTypes, (OsMasterDisplayMode)null);
        }
    }
}
