/*
 * Represents one system node in a consumer-side object-services tree and hands most work to a
 * provider gateway for the system alias. The gateway is either passed to the constructor or looked
 * up once through the service framework, and from it a provider system node is created once and
 * cached. Browsing, searching, capability checks and property reads all go through that cached
 * node, and they fall back to empty or false answers when no provider is available. Provider nodes
 * it returns are wrapped in OsConsumerNodeProvider objects tagged with this system's alias. After
 * destroy the gateway is released and not looked up again, so those calls return their fallback
 * answers.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using java.util;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.bics.objectservices.consumer;
using dramevel.ip.bi.bics.objectservices.consumer.impl;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.master;
using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.bics.objectservices.search;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.objectservices.consumer.impl.nodes
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNodeSystem",
		"dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNodeSystemPropertiesReader"
	})]
	public class OsConsumerNodeSystem : OsConsumerNodeGeneric, IOsConsumerNodeSystem, IOsConsumerNode, IOsNode, IOsSearch, IOsConsumerSearch, IOsConsumerNodeSystemPropertiesReader
	{
		// Stores the gateway, alias, display text and master flag; the parent and access container
		// go to the base class.
		[LineNumberTable(new byte[]
		{
			159,
			122,
			67,
			106,
			104,
			120,
			103,
			104,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OsConsumerNodeSystem(IAccessContainer accessContainer, OsConsumerNodeGeneric parent, string @alias, string text, IOsProviderGateway objectServicesProvider, bool isMasterSystem) : base(accessContainer, parent)
		{
			this.objectServicesProvider = objectServicesProvider;
			// A gateway supplied here counts as already looked up, so getObjectServicesProvider
			// never asks the service framework for another one; passing null leaves the lookup to
			// the first call that needs it.
			this.isProviderChecked = (this.objectServicesProvider != null);
			this.@alias = @alias;
			this.text = text;
			this.masterSystem = isMasterSystem;
		}

		// Returns the leaf types the provider system node supports, or an empty array when no
		// provider node can be obtained.
		[LineNumberTable(new byte[]
		{
			160,
			112,
			103,
			102,
			137
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual OsNodeTypeLeaf[] getSupportedTypes()
		{
			IOsProviderNodeSystem iOsProviderNodeSystem = this.getProviderNodeSystem();
			OsNodeTypeLeaf[] result;
			if (iOsProviderNodeSystem != null)
			{
				result = iOsProviderNodeSystem.getSupportedTypes();
			}
			else
			{
				result = new OsNodeTypeLeaf[0];
			}
			return result;
		}

		// Delegates to the base class implementation.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(1), EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		public override IApplicationBase getApplicationBase()
		{
			return base.getApplicationBase();
		}

		// Creates the provider system node from the gateway on first use and caches it in
		// providerRootNode, so every later call shares the same node.
		[LineNumberTable(new byte[]
		{
			160,
			180,
			103,
			113,
			172
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IOsProviderNodeSystem getProviderNodeSystem()
		{
			IOsProviderGateway objectServicesProvider = this.getObjectServicesProvider();
			IOsProviderNodeSystem result;
			// A cached node is returned as is; with no gateway the cache is still null and null is
			// returned, for example after destroy or when the service lookup produced no gateway.
			if (this.providerRootNode != null || objectServicesProvider == null)
			{
				result = this.providerRootNode;
			}
			else
			{
				IOsProviderNodeSystem osProviderNodeSystem = objectServicesProvider.createProviderSystemNode();
				this.providerRootNode = osProviderNodeSystem;
				result = this.providerRootNode;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining), EditorBrowsable(EditorBrowsableState.Never), LineNumberTable(1), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		public override IAccessContainer getAccessContainer()
		{
			return base.getAccessContainer();
		}

		// Returns the first child whose type is the given top-level type, or null if none matches;
		// children come from getChildrenInternal with no leaf-type filter.
		[LineNumberTable(new byte[]
		{
			160,
			69,
			137,
			113,
			109,
			3,
			232,
			70
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOsConsumerNode getConsumerChildByTopLevelType(OsNodeTypeTopLevel nodeType, OsMasterDisplayMode displayMode)
		{
			IOsConsumerNode[] array = this.getChildrenInternal(null, displayMode);
			IOsConsumerNode[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				IOsConsumerNode osConsumerNode = array2[i];
				OsNodeType type = osConsumerNode.getType();
				// Compares by reference, which works because top-level types are shared instances
				// such as OsNodeTypeTopLevel.SYSTEM.
				if ((object)type == (object)nodeType)
				{
					return osConsumerNode;
				}
			}
			return null;
		}

		// Builds the child list from the provider system node's children and caches it in
		// childNodes. Once the cache is filled, later calls return that same set whatever
		// leafTypes and displayMode they pass.
		[LineNumberTable(new byte[]
		{
			92,
			246,
			70,
			139,
			103,
			102,
			103,
			101,
			169,
			134,
			118,
			118,
			9,
			236,
			69,
			183,
			113
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override IOsConsumerNode[] getChildrenInternal(OsNodeType[] leafTypes, OsMasterDisplayMode displayMode)
		{
			// The profiling event is ended before returning, whether or not the cache had to be
			// filled.
			IStatisticEvent statisticEvent = this.getApplicationBase().getStatisticManagerBase().startProfilingEvent("OsConsumerNodeSystem:getChildrenInternal()");
			if (this.childNodes == null)
			{
				IOsProviderNodeSystem iOsProviderNodeSystem = this.getProviderNodeSystem();
				IOsProviderNode[] providerChildren;
				if (iOsProviderNodeSystem == null)
				{
					providerChildren = new IOsProviderNode[0];
				}
				else
				{
					// The filter arguments only reach the provider on the call that fills the
					// cache.
					providerChildren = ((IOsProviderNode)iOsProviderNodeSystem).getProviderChildren(leafTypes, displayMode);
				}
				ArrayList arrayList = new ArrayList();
				IOsProviderNode[] array = providerChildren;
				for (int i = 0; i < array.Length; i++)
				{
					IOsProviderNode iOsProviderNode = array[i];
					// Each child gets this node as parent and this system's alias, so it reports
					// the same getSystem value as this node.
					OsConsumerNodeProvider value = new OsConsumerNodeProvider(this.getAccessContainer(), this, iOsProviderNode, this.@alias);
					((List)arrayList).add(value);
				}
				this.childNodes = (IOsConsumerNode[])(object)((List)arrayList).toArray(new IOsConsumerNode[0]);
			}
			this.getApplicationBase().getStatisticManagerBase().endEvent(statisticEvent);
			IOsConsumerNode[] array2 = this.childNodes;
			// Callers get a shallow copy, so changing the returned array does not alter the cache;
			// the node objects themselves are shared.
			return (IOsConsumerNode[])array2.Clone();
		}

		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), EditorBrowsable(EditorBrowsableState.Never), LineNumberTable(1)]
		public override IOsConsumerNode getParent()
		{
			return base.getParent();
		}

		// Creates a node through the provider gateway as a virtual node when possible, otherwise
		// through OsConsumerNode.createByName. The given parent is used as is and may be null.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			160,
			131,
			98,
			103,
			102,
			234,
			69,
			102,
			117,
			133,
			172
		})]
		public virtual IOsConsumerNode createByName(OsNodeType nodeType, string name, string description, IOsConsumerNode parent)
		{
			IOsProviderNode iOsProviderNode = null;
			IOsProviderGateway objectServicesProvider = this.getObjectServicesProvider();
			if (objectServicesProvider != null)
			{
				iOsProviderNode = objectServicesProvider.createProviderVirtualNode(nodeType, name, description);
			}
			object node;
			if (iOsProviderNode != null)
			{
				// The provider-backed node takes this system's alias as its system.
				node = new OsConsumerNodeProvider(this.getAccessContainer(), parent, iOsProviderNode, this.getSystem());
			}
			else
			{
				// Used when there is no gateway or the gateway returned no virtual node.
				node = OsConsumerNode.createByName(nodeType, name, description, parent, false);
			}
			object result = node;
			// Guards the final cast: a non-null result that is not an IOsConsumerNode raises
			// IncompatibleClassChangeError, while null passes through.
			if (!(result is IOsConsumerNode) && result != null)
			{
				throw new java.lang.IncompatibleClassChangeError("dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode");
			}
			return (IOsConsumerNode)result;
		}

		// Looks up the gateway at most once: it builds a service description for this system's
		// alias and creates the service with this node as owner.
		[LineNumberTable(new byte[]
		{
			60,
			118,
			118,
			108,
			120,
			167
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IOsProviderGateway getObjectServicesProvider()
		{
			if (this.objectServicesProvider == null && !this.isProviderChecked)
			{
				IOsProviderGatewayDescription oSProviderGatewayDescription = (IOsProviderGatewayDescription)IOsProviderGateway.SERVICE_TYPE.createServiceDescription(this.getApplicationBase());
				oSProviderGatewayDescription.setSystemAlias(this.@alias);
				// The same owner, this node, is passed to releaseService in destroy.
				this.objectServicesProvider = (IOsProviderGateway)oSProviderGatewayDescription.createService(this.getApplicationBase(), this);
				// Set even when createService returns null, so a failed lookup is not repeated.
				this.isProviderChecked = true;
			}
			return this.objectServicesProvider;
		}

		// The alias serves both as the system name and, through getTechnicalName, as the technical
		// name.
		public override string getSystem()
		{
			return this.@alias;
		}

		[HideFromReflection]
		protected internal override string getSurrogateKey(Map properties)
		{
			return base.getSurrogateKey(properties);
		}

		// This node type is also passed to the master system provider in createViewFolder(Map).
		[LineNumberTable(196), MethodImpl(MethodImplOptions.NoInlining)]
		public override OsNodeType getType()
		{
			return OsNodeTypeTopLevel.SYSTEM;
		}

		// Clears the child cache, releases the gateway if one is held, drops the provider node and
		// then runs the base cleanup.
		[LineNumberTable(new byte[]
		{
			42,
			135,
			140,
			107,
			109,
			167,
			135,
			102
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void destroy()
		{
			this.childNodes = null;
			// The service manager is read before the gateway is cleared so the release call has
			// something to act on.
			IServiceManagement serviceManager = base.getApplicationBase().getServiceManager();
			if (this.objectServicesProvider != null)
			{
				serviceManager.releaseService(this.objectServicesProvider, this);
				// isProviderChecked stays true, so getObjectServicesProvider will not create a new
				// gateway after this.
				this.objectServicesProvider = null;
			}
			this.providerRootNode = null;
			base.destroy();
		}

		// Display text passed to the constructor.
		public override string getText()
		{
			return this.text;
		}

		public override string getTechnicalName()
		{
			return this.@alias;
		}

		// A system node has no default attribute, so both default-attribute getters return null.
		public override string getDefaultAttributeTechnicalName()
		{
			return null;
		}

		public override string getDefaultAttributeText()
		{
			return null;
		}

		// Same lookup as the two-argument overload with a null display mode.
		[LineNumberTable(178), MethodImpl(MethodImplOptions.NoInlining), Obsolete]
		public override IOsConsumerNode getConsumerChildByTopLevelType(OsNodeTypeTopLevel nodeType)
		{
			return this.getConsumerChildByTopLevelType(nodeType, null);
		}

		// Reports UNKNOWN as icon type even though getType returns SYSTEM.
		[LineNumberTable(201), MethodImpl(MethodImplOptions.NoInlining)]
		public override OsNodeType getIconType()
		{
			return OsNodeType.UNKNOWN;
		}

		public override bool isFolder()
		{
			return false;
		}

		// Takes the folder type from the parent, so it needs a non-null parent.
		[LineNumberTable(216), MethodImpl(MethodImplOptions.NoInlining)]
		public override OsNodeTypeTopLevel getTopLevelFolderType()
		{
			return this.getParent().getTopLevelFolderType();
		}

		// Same as the four-argument overload with a null parent.
		[LineNumberTable(235), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IOsConsumerNode createByName(OsNodeType nodeType, string name, string description)
		{
			return this.createByName(nodeType, name, description, null);
		}

		// Asks the provider system node for a view folder and wraps the result in a node with no
		// parent. Without a provider node the wrapper is still created, holding a null provider
		// node.
		[LineNumberTable(new byte[]
		{
			160,
			151,
			135,
			102,
			98,
			101,
			137,
			116
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IOsConsumerNode createViewFolder(string key, OsNodeType nodeType)
		{
			IOsProviderNodeSystem iOsProviderNodeSystem = this.getProviderNodeSystem();
			IOsProviderNode providerNode;
			if (iOsProviderNodeSystem == null)
			{
				providerNode = null;
			}
			else
			{
				IOsProviderNode osProviderNode = iOsProviderNodeSystem.createViewFolder(key, nodeType);
				providerNode = osProviderNode;
			}
			OsConsumerNodeProvider result = new OsConsumerNodeProvider(this.getAccessContainer(), null, providerNode, this.getSystem());
			return result;
		}

		// Derives a surrogate key from the properties, fetches the query views the master system
		// provider holds for that key and this node's type, and wraps them as children of a new
		// node.
		[Signature("(Ljava/util/Map<Ljava/lang/Object;Ljava/lang/Object;>;)Lcom/sap/ip/bi/bics/objectservices/consumer/IOsConsumerNode;"), LineNumberTable(new byte[]
		{
			160,
			164,
			104,
			152,
			159,
			4
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IOsConsumerNode createViewFolder(Map properties)
		{
			string surrogateKey = this.getSurrogateKey(properties);
			IOsProviderNode[] queryViewsForKey = this.getAccessContainer().getMasterSystemProvider().getQueryViewsForKey(surrogateKey, this.getType());
			// The new node has leaf type EXTERNAL_CUBE, technical name "cube" and text "Cube", and
			// carries this system's alias.
			return OsConsumerNode.createWithChildren(this.getAccessContainer(), this.getSystem(), OsNodeTypeLeaf.EXTERNAL_CUBE, "cube", "Cube", queryViewsForKey, true);
		}

		// Flag fixed at construction.
		public virtual bool isMasterSystem()
		{
			return this.masterSystem;
		}

		// Search attributes common to the provider's searchable types, or an empty map when no
		// provider node exists.
		[LineNumberTable(new byte[]
		{
			160,
			190,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override Map getSearchAttributesIntersection()
		{
			IOsProviderNodeSystem iOsProviderNodeSystem = this.getProviderNodeSystem();
			Map result;
			if (iOsProviderNodeSystem != null)
			{
				result = iOsProviderNodeSystem.getSearchAttributesIntersection();
			}
			else
			{
				result = Collections.emptyMap();
			}
			return result;
		}

		// Search attributes from any of the provider's searchable types, or an empty map when no
		// provider node exists.
		[LineNumberTable(new byte[]
		{
			160,
			196,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override Map getSearchAttributesUnion()
		{
			IOsProviderNodeSystem iOsProviderNodeSystem = this.getProviderNodeSystem();
			Map result;
			if (iOsProviderNodeSystem != null)
			{
				result = iOsProviderNodeSystem.getSearchAttributesUnion();
			}
			else
			{
				result = Collections.emptyMap();
			}
			return result;
		}

		// Runs the search on the provider system node and wraps each hit as a child of this node.
		// Without a provider node or without a provider result, an empty result object is returned
		// instead of null.
		[LineNumberTable(new byte[]
		{
			160,
			203,
			103,
			102,
			98,
			101,
			168,
			102,
			102,
			108,
			162,
			135,
			135,
			118,
			118,
			10,
			236,
			69,
			148,
			103,
			105
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override IOsConsumerSearchResult search(IOsSearchCriteria searchCriteria)
		{
			IOsProviderNodeSystem iOsProviderNodeSystem = this.getProviderNodeSystem();
			IOsProviderSearchResult iOsProviderSearchResult;
			if (iOsProviderNodeSystem == null)
			{
				iOsProviderSearchResult = null;
			}
			else
			{
				IOsProviderSearchResult osProviderSearchResult = iOsProviderNodeSystem.search(searchCriteria);
				iOsProviderSearchResult = osProviderSearchResult;
			}
			IOsProviderSearchResult osProviderSearchResult2 = iOsProviderSearchResult;
			OsConsumerSearchResult osConsumerSearchResult;
			if (osProviderSearchResult2 == null)
			{
				// The result array is set to an empty array, so callers can read it without a null
				// check.
				osConsumerSearchResult = new OsConsumerSearchResult();
				osConsumerSearchResult.setResult(new IOsConsumerNode[0]);
				OsConsumerSearchResult result = osConsumerSearchResult;
				return result;
			}
			IOsProviderNode[] result2 = osProviderSearchResult2.getResult();
			ArrayList arrayList = new ArrayList();
			IOsProviderNode[] array = result2;
			for (int i = 0; i < array.Length; i++)
			{
				IOsProviderNode providerNode = array[i];
				// Hits are wrapped like the nodes in getChildrenInternal, with this node as parent
				// and this system's alias.
				OsConsumerNodeProvider value = new OsConsumerNodeProvider(this.getAccessContainer(), this, providerNode, this.@alias);
				((List)arrayList).add(value);
			}
			// Hits are kept in provider order.
			IOsConsumerNode[] array2 = (IOsConsumerNode[])(object)((List)arrayList).toArray(new IOsConsumerNode[0]);
			osConsumerSearchResult = new OsConsumerSearchResult();
			osConsumerSearchResult.setResult(array2);
			return osConsumerSearchResult;
		}

		// False when no provider node exists; otherwise the provider's answer for the leaf type.
		[LineNumberTable(new byte[]
		{
			160,
			235,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isAdvancedSearchSupported(OsNodeTypeLeaf leafType)
		{
			IOsProviderNodeSystem iOsProviderNodeSystem = this.getProviderNodeSystem();
			bool result;
			if (iOsProviderNodeSystem != null)
			{
				result = iOsProviderNodeSystem.isAdvancedSearchSupported(leafType);
			}
			else
			{
				result = false;
			}
			return result;
		}

		// False when no provider node exists; otherwise the provider's answer for the leaf type.
		[LineNumberTable(new byte[]
		{
			160,
			241,
			103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isSimpleSearchSupported(OsNodeTypeLeaf leafType)
		{
			IOsProviderNodeSystem iOsProviderNodeSystem = this.getProviderNodeSystem();
			bool result;
			if (iOsProviderNodeSystem != null)
			{
				result = iOsProviderNodeSystem.isSimpleSearchSupported(leafType);
			}
			else
			{
				result = false;
			}
			return result;
		}

		// Passes to the provider's property reader the provider nodes behind the given consumer
		// nodes that belong to this system. Returns false when the provider node cannot read
		// properties; queryNodes must be non-null.
		[LineNumberTable(new byte[]
		{
			160,
			255,
			103,
			107,
			104,
			115,
			108,
			110,
			119,
			233,
			60,
			235,
			72,
			143
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool readProperties(IOsConsumerNode[] queryNodes)
		{
			IOsProviderNodeSystem iOsProviderNodeSystem = this.getProviderNodeSystem();
			bool result;
			if (iOsProviderNodeSystem is IOsProviderNodeSystemPropertiesReader)
			{
				ArrayList arrayList = new ArrayList(queryNodes.Length);
				IOsConsumerNode[] array = queryNodes;
				for (int i = 0; i < array.Length; i++)
				{
					IOsConsumerNode osConsumerNode = array[i];
					// Only provider-backed nodes are kept; for example, of three nodes where one
					// is not an OsConsumerNodeProvider and one belongs to another system alias, a
					// single provider node is passed on.
					if (osConsumerNode is OsConsumerNodeProvider)
					{
						IOsProviderNode providerNode = ((OsConsumerNodeProvider)osConsumerNode).getProviderNode();
						// Compares system aliases with string equality.
						if (this.getSystem().Equals(osConsumerNode.getSystem()))
						{
							((List)arrayList).add(providerNode);
						}
					}
				}
				// The provider's return value becomes the result, even when the filtered list is
				// empty.
				result = ((IOsProviderNodeSystemPropertiesReader)iOsProviderNodeSystem).readProperties(arrayList);
			}
			else
			{
				result = false;
			}
			return result;
		}

		// True only when the provider node implements the property reader interface and that
		// reader reports support.
		[LineNumberTable(new byte[]
		{
			161,
			17,
			103,
			107,
			108,
			130
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isReadPropertiesSupported()
		{
			IOsProviderNodeSystem iOsProviderNodeSystem = this.getProviderNodeSystem();
			bool result;
			if (iOsProviderNodeSystem is IOsProviderNodeSystemPropertiesReader)
			{
				bool supported = ((IOsProviderNodeSystemPropertiesReader)iOsProviderNodeSystem).isReadPropertiesSupported();
				result = supported;
			}
			else
			{
				result = false;
			}
			return result;
		}

		// Delegates to the base class implementation.
		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), EditorBrowsable(EditorBrowsableState.Never), LineNumberTable(1)]
		public override string getObjectServicesFileName()
		{
			return base.getObjectServicesFileName();
		}

		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), EditorBrowsable(EditorBrowsableState.Never), LineNumberTable(1)]
		public override string getNativeDirectory()
		{
			return base.getNativeDirectory();
		}

		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), EditorBrowsable(EditorBrowsableState.Never), LineNumberTable(1)]
		public override IOsConsumerNode[] getConsumerChildren(OsNodeType[] ontarr, OsMasterDisplayMode omdm)
		{
			return base.getConsumerChildren(ontarr, omdm);
		}

		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), EditorBrowsable(EditorBrowsableState.Never), LineNumberTable(1)]
		public override IOsConsumerNode[] getObjectServicesPathArray()
		{
			return base.getObjectServicesPathArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), EditorBrowsable(EditorBrowsableState.Never), LineNumberTable(1)]
		public override IOsMasterGateway getMasterGateway()
		{
			return base.getMasterGateway();
		}

		// Returns the base getChildren result for the given types, cast to consumer nodes.
		[MethodImpl(MethodImplOptions.NoInlining), NameSig("getChildren", "([Ldramevel.ip.bi.bics.objectservices.generic.OsNodeType;)[Ldramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode;"), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), EditorBrowsable(EditorBrowsableState.Never), LineNumberTable(1)]
		public virtual IOsConsumerNode[] __n0ebd1e50be9ff5fbd16c8de4(OsNodeType[] ontarr)
		{
			return (IOsConsumerNode[])base.getChildren(ontarr);
		}

		// Returns the base getChildren result, cast to consumer nodes.
		[MethodImpl(MethodImplOptions.NoInlining), NameSig("getChildren", "()[Ldramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode;"), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), EditorBrowsable(EditorBrowsableState.Never), LineNumberTable(1)]
		public virtual IOsConsumerNode[] __n0ebd1e50be9ff5fbd16c8de4()
		{
			return (IOsConsumerNode[])base.getChildren();
		}

		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), EditorBrowsable(EditorBrowsableState.Never), LineNumberTable(1)]
		public override IOsConsumerNode getConsumerChild(OsNodeType[] ontarr, string s, OsNodeType ont)
		{
			return base.getConsumerChild(ontarr, s, ont);
		}

		[MethodImpl(MethodImplOptions.NoInlining), EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), LineNumberTable(1)]
		public override IOsConsumerNode getConsumerChild(OsNodeType[] ontarr, string s)
		{
			return base.getConsumerChild(ontarr, s);
		}

		[MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), EditorBrowsable(EditorBrowsableState.Never), LineNumberTable(1)]
		public override bool hasCreateLinkCapability()
		{
			return base.hasCreateLinkCapability();
		}

		[HideFromReflection]
		protected internal override ILocalization getLocalization()
		{
			return base.getLocalization();
		}

		// The IOsConsumerNode interface calls are routed to the __n0ebd1e50be9ff5fbd16c8de4
		// overloads, which delegate to the base getChildren.
		[HideFromJava]
		IOsConsumerNode[] IOsConsumerNode.getChildren(OsNodeType[] ontarr)
		{
			return this.__n0ebd1e50be9ff5fbd16c8de4(ontarr);
		}

		[HideFromJava]
		IOsConsumerNode[] IOsConsumerNode.getChildren()
		{
			return this.__n0ebd1e50be9ff5fbd16c8de4();
		}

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

		// Gateway for this system; set by the constructor or the first lookup and cleared by
		// destroy.
		private IOsProviderGateway objectServicesProvider;

		// True once a gateway has been supplied or looked up; it prevents a second lookup even
		// when the gateway is null.
		private bool isProviderChecked;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string @alias;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string text;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool masterSystem;

		// Lazily built children; null until getChildrenInternal first runs, and reset to null by
		// destroy.
		private IOsConsumerNode[] childNodes;

		// Cached provider system node from getProviderNodeSystem; reset to null by destroy.
		private IOsProviderNodeSystem providerRootNode;
	}
}
