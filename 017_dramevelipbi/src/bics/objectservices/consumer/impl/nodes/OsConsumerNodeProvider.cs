/*
 * Presents a provider-side node as a consumer node in a navigation tree. Most questions about the
 * node are forwarded to the wrapped provider node, while the native directory and the top-level
 * folder type come from the parent. Children and search hits are wrapped as new instances of this
 * class with this node as parent, and they receive the same access container and system alias.
 * When the provider asks for it, master-system query views, found by a lazily cached surrogate
 * key, are appended after the provider children. The remaining overrides only call the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.bics.objectservices.consumer;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.master;
using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.bics.objectservices.search;
using dramevel.ip.bi.bics.objectservices.consumer.impl;

namespace dramevel.ip.bi.bics.objectservices.consumer.impl.nodes
{
    /// <summary>
    /// Each instance holds exactly one provider node and one system alias. Because every child and
    /// search hit is built with this node as parent, the alias and the access container carry
    /// unchanged down the whole consumer subtree.
    /// </summary>
    public class OsConsumerNodeProvider : OsConsumerNodeGeneric
    {
        /// <summary>
        /// Target of nearly every forwarded call; it is set once in the constructor and never
        /// replaced.
        /// </summary>
        private IOsProviderNode providerNode;
        /// <summary>
        /// Returned by getSystem and handed unchanged to every child and search-hit wrapper.
        /// </summary>
        private string systemAlias;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IOsConsumerNode getParent()
        {
            return base.getParent();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IAccessContainer getAccessContainer()
        {
            return base.getAccessContainer();
        }

        /// <summary>
        /// Cache for the surrogate key; null means it has not been computed yet.
        /// </summary>
        private string sid;

        /// <summary>
        /// The base class keeps accessContainer and parent, which later come back through
        /// getAccessContainer and getParent. providerNode is not checked here, so a null value only
        /// fails on the first forwarded call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OsConsumerNodeProvider(IAccessContainer accessContainer, IOsConsumerNode parent, IOsProviderNode providerNode, string system)
            : base(accessContainer, parent)
        {
            this.providerNode = providerNode;
            systemAlias = system;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getSurrogateKey()
        {
            // Computed on first use from the provider's display properties, not from
            // getPropertiesRawValues. If the computation yields null, it is simply repeated on the
            // next call.
            if (sid == null)
            {
                Properties properties = providerNode.getProperties();
                sid = getSurrogateKey(properties);
            }
            return sid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override OsNodeType getType()
        {
            // Also used as the lookup type when master views are fetched in getChildrenInternal.
            OsNodeType type = providerNode.getType();
            return type;
        }

        [HideFromReflection]
        protected internal override string getSurrogateKey(Map rawProperties)
        {
            // Called with the provider properties by the private getSurrogateKey overload above,
            // which caches the result in sid.
            return base.getSurrogateKey(rawProperties);
        }

        internal virtual IOsProviderNode getProviderNode()
        {
            // Lets code in the same assembly reach the wrapped provider node directly, bypassing
            // the forwarding methods.
            return providerNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override OsNodeType getHierarchyType()
        {
            return providerNode.getHierarchyType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getText()
        {
            return providerNode.getText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getId()
        {
            return providerNode.getId();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getName()
        {
            return providerNode.getName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getAlternativeName()
        {
            return providerNode.getAlternativeName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getDefaultAttributeTechnicalName()
        {
            return providerNode.getDefaultAttributeTechnicalName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getDefaultAttributeText()
        {
            return providerNode.getDefaultAttributeText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getTechnicalName()
        {
            return providerNode.getTechnicalName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getNativePath()
        {
            return providerNode.getNativePath();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getNativeDirectory()
        {
            // The directory is the parent's native path, not a value taken from this node's
            // provider. A node built without a parent would throw here. A search hit's directory
            // is the path of the node that ran the search, because search hits get that node as
            // their parent.
            return getParent().getNativePath();
        }

        public override string getSystem()
        {
            return systemAlias;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object getAttributeValue(OsAttributeType attributeType)
        {
            return providerNode.getAttributeValue(attributeType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override IOsConsumerNode[] getChildrenInternal(OsNodeType[] leafTypes, OsMasterDisplayMode displayMode)
        {
            IOsProviderNode[] osProviderNodeArray = providerNode.getProviderChildren(leafTypes, displayMode);
            if (osProviderNodeArray == null)
            {
                return null;
            }
            ArrayList arrayList = new ArrayList();
            IOsProviderNode[] osProviderNodeArray2 = osProviderNodeArray;
            int childCount = osProviderNodeArray2.Length;
            int index = 0;
            while (index < childCount)
            {
                IOsProviderNode providerNode = osProviderNodeArray2[index];
                // Each child gets this node as parent, so its getNativeDirectory and
                // getTopLevelFolderType resolve through this node.
                OsConsumerNodeProvider osConsumerNodeProvider = new OsConsumerNodeProvider(getAccessContainer(), this, providerNode, systemAlias);
                arrayList.add(osConsumerNodeProvider);
                index++;
            }
            // The merge decision is asked of this node's provider only. Each child decides for its
            // own children when they are listed.
            if (this.providerNode.mergeChildrenWithMasterViews())
            {
                // Get the key for this object
                string rkey = getSurrogateKey();
                // The views are looked up by this node's surrogate key together with its own type,
                // and each view is wrapped exactly like a provider child.
                IOsProviderNode[] osProviderNodeArray3 = getAccessContainer().getMasterSystemProvider().getQueryViewsForKey(rkey, getType());
                IOsProviderNode[] osProviderNodeArray4 = osProviderNodeArray3;
                int viewCount = osProviderNodeArray4.Length;

                int index2 = 0;
                while (index2 < viewCount)
                {
                    IOsProviderNode providerNodeView = osProviderNodeArray4[index2];
                    OsConsumerNodeProvider osConsumerNodeProvider = new OsConsumerNodeProvider(getAccessContainer(), this, providerNodeView, systemAlias);
                    arrayList.add(osConsumerNodeProvider);
                    index2++;
                }

            }
            // The zero-length array only fixes the element type; toArray allocates an array of the
            // right size, so the cast to IOsConsumerNode[] holds.
            return (IOsConsumerNode[])arrayList.toArray(new IOsConsumerNode[0]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override OsNodeType getIconType()
        {
            OsNodeType iconType = providerNode.getIconType();
            return iconType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isFolder()
        {
            // The detour through an int returns exactly the provider's answer.
            int folder = providerNode.isFolder() ? 1 : 0;
            return folder != 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override OsNodeTypeTopLevel getTopLevelFolderType()
        {
            // Passes the question up the chain of parents until some ancestor class answers it.
            // Every OsConsumerNodeProvider in the chain therefore needs a non-null parent.
            return getParent().getTopLevelFolderType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Properties getProperties()
        {
            return providerNode.getProperties();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Properties getPropertiesRawValues()
        {
            // Raw values exist only when the provider implements IOsPropertiesRawValueSupport.
            // Otherwise, an empty Properties is returned, never null.
            if (providerNode is IOsPropertiesRawValueSupport)
            {
                return ((IOsPropertiesRawValueSupport)providerNode).getPropertiesRawValues();
            }
            return new Properties();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void addToHistory()
        {
            providerNode.addToHistory();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool createPortalObject(string name, IParameterList paramList, List childobjects)
        {
            return providerNode.createPortalObject(name, paramList, childobjects);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool hasCreateLinkCapability()
        {
            return providerNode.hasCreateLinkCapability();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Map getSearchAttributesIntersection()
        {
            // Intersection and union return the same two entries, TITLE and NAME, keyed by their
            // attribute names. A fresh map is built on each call, so a caller may change the one
            // it gets.
            HashMap hashMap = new HashMap();
            hashMap.put(OsAttributeType.TITLE.getName(), OsAttributeType.TITLE);
            hashMap.put(OsAttributeType.NAME.getName(), OsAttributeType.NAME);
            return hashMap;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Map getSearchAttributesUnion()
        {
            HashMap hashMap = new HashMap();
            hashMap.put(OsAttributeType.TITLE.getName(), OsAttributeType.TITLE);
            hashMap.put(OsAttributeType.NAME.getName(), OsAttributeType.NAME);
            return hashMap;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IOsConsumerSearchResult search(IOsSearchCriteria searchCriteria)
        {
            // The criteria go to the provider unchanged. A null provider result becomes an empty,
            // non-null result array, so callers need no null check.
            IOsProviderSearchResult osProviderSearchResult = providerNode.search(searchCriteria);
            OsConsumerSearchResult osConsumerSearchResult;
            if (osProviderSearchResult == null)
            {
                osConsumerSearchResult = new OsConsumerSearchResult();
                osConsumerSearchResult.setResult(new IOsConsumerNode[0]);
                return osConsumerSearchResult;
            }
            IOsProviderNode[] osProviderNodeArray = osProviderSearchResult.getResult();
            ArrayList arrayList = new ArrayList();
            IOsProviderNode[] osProviderNodeArray2 = osProviderNodeArray;
            int count = osProviderNodeArray2.Length;
            int index = 0;
            while (index < count)
            {
                IOsProviderNode providerNode = osProviderNodeArray2[index];
                // Hits are parented to this node, which ran the search, rather than to their real
                // location in the tree.
                OsConsumerNodeProvider osConsumerNodeProvider = new OsConsumerNodeProvider(getAccessContainer(), this, providerNode, systemAlias);
                arrayList.add(osConsumerNodeProvider);
                index++;
            }
            osConsumerSearchResult = new OsConsumerSearchResult();
            osConsumerSearchResult.setResult((IOsConsumerNode[])arrayList.toArray(new IOsConsumerNode[0]));
            return osConsumerSearchResult;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isAdvancedSearchSupported(OsNodeTypeLeaf leafType)
        {
            return providerNode.isAdvancedSearchSupported(leafType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isSimpleSearchSupported(OsNodeTypeLeaf leafType)
        {
            return providerNode.isSimpleSearchSupported(leafType);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getObjectServicesFileName()
        {
            // This and the following hidden overrides only delegate to the base class and add no
            // behaviour of their own.
            return base.getObjectServicesFileName();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IOsConsumerNode[] getObjectServicesPathArray()
        {
            return base.getObjectServicesPathArray();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IOsConsumerNode[] getConsumerChildren(OsNodeType[] ontarr, OsMasterDisplayMode omdm)
        {
            return base.getConsumerChildren(ontarr, omdm);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IApplicationBase getApplicationBase()
        {
            return base.getApplicationBase();
        }

        /// <summary>
        /// The NameSig attribute publishes this method under the signature
        /// getChildren(OsNodeType[]) returning IOsConsumerNode[]. The base result is cast to that
        /// array type.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("getChildren", "([Ldramevel.ip.bi.bics.objectservices.generic.OsNodeType;)[Ldramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode;")]
        [LineNumberTable(1)]
        public virtual IOsConsumerNode[] __n0ebd1e50be9ff5fbd16c8de4(OsNodeType[] ontarr)
        {
            return (IOsConsumerNode[])base.getChildren(ontarr);
        }

        /// <summary>
        /// Same as the overload above but without a type filter, published as getChildren()
        /// returning IOsConsumerNode[].
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("getChildren", "()[Ldramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public virtual IOsConsumerNode[] __n0ebd1e50be9ff5fbd16c8de4()
        {
            return (IOsConsumerNode[])base.getChildren();
        }

        /// <summary>
        /// Delegates to the base class, which decides where the master gateway comes from.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public override IOsMasterGateway getMasterGateway()
        {
            return base.getMasterGateway();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public override IOsConsumerNode getConsumerChild(OsNodeType[] ontarr, string s, OsNodeType ont)
        {
            return base.getConsumerChild(ontarr, s, ont);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IOsConsumerNode getConsumerChild(OsNodeType[] ontarr, string s)
        {
            return base.getConsumerChild(ontarr, s);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public override IOsConsumerNode getConsumerChildByTopLevelType(OsNodeTypeTopLevel onttl, OsMasterDisplayMode omdm)
        {
            return base.getConsumerChildByTopLevelType(onttl, omdm);
        }

        /// <summary>
        /// Obsolete overload without a display mode, kept delegating to the base implementation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete]
        public override IOsConsumerNode getConsumerChildByTopLevelType(OsNodeTypeTopLevel onttl)
        {
            return base.getConsumerChildByTopLevelType(onttl);
        }

        [HideFromReflection]
        protected internal override ILocalization getLocalization()
        {
            return base.getLocalization();
        }

        /// <summary>
        /// A single-argument variant without a display mode, kept beside the two-argument
        /// getConsumerChildren override.
        /// </summary>
        [HideFromReflection]
        public IOsConsumerNode[] getConsumerChildren(OsNodeType[] a)
        {
            return base.getConsumerChildren(a);
        }

        [HideFromReflection]
        public string getObjectServicesPath()
        {
            return base.getObjectServicesPath();
        }

        /// <summary>
        /// This override and the next return IOsNode[] from the base class, while the NameSig
        /// methods above return the consumer-typed arrays.
        /// </summary>
        [HideFromReflection]
        public override IOsNode[] getChildren(OsNodeType[] a)
        {
            return base.getChildren(a);
        }

        [HideFromReflection]
        public override IOsNode[] getChildren()
        {
            return base.getChildren();
        }
    }
}
