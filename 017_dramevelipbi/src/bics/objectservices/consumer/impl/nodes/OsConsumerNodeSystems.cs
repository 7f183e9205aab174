/*
 * Builds and owns the top-level node that lists one child node per system alias in the connection
 * pool, plus an optional portal node. getChildrenInternal walks the aliases and either creates
 * lightweight nodes at once (lazy mode) or obtains a provider gateway per alias, caches it in
 * osProviderGateways and filters children by requested leaf types; results come back sorted by
 * alias. Every returned child is also kept in createdNodes, so destroy can later destroy those
 * nodes and release each cached gateway to the service manager before the base class tears down.
 * Most other members only forward to the base class or return fixed values.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using java;
using java.util;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.service.connection;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.master;
using dramevel.ip.bi.bics.objectservices.portal;
using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.bics.objectservices.search;
using dramevel.ip.bi.shared;

namespace dramevel.ip.bi.bics.objectservices.consumer.impl.nodes
{
	public class OsConsumerNodeSystems : OsConsumerNodeGeneric
	{
		[LineNumberTable(new byte[]
		{
			7, 125, 38, 200, 135, 108, 140, 123,
			41, 201, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void destroy()
		{
			// Destroys every child handed out by getChildrenInternal over this node's lifetime,
			// since createdNodes accumulates across calls rather than being reset.
			Iterator iterator = this.createdNodes.iterator();
			while (iterator.hasNext())
			{
				OsNode osNode = (OsNode)iterator.next();
				osNode.destroy();
			}
			// Once nulled, the list can no longer be filled, so destroy must be the last call; a
			// later getChildrenInternal would fail at addAll.
			this.createdNodes = null;
			// Each gateway cached per alias was created with this node as owner, so it is released
			// with this node as owner too, before base.destroy runs.
			Collection collection = this.osProviderGateways.values();
			IServiceManagement serviceManager = this.getApplicationBase().getServiceManager();
			Iterator iterator2 = collection.iterator();
			while (iterator2.hasNext())
			{
				IOsProviderGateway ios = (IOsProviderGateway)iterator2.next();
				serviceManager.releaseService((IService)ios, this);
			}
			base.destroy();
		}

		[LineNumberTable(new byte[]
		{
			1, 234, 49, 235, 70, 235, 74
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OsConsumerNodeSystems(IAccessContainer accessContainer, OsConsumerNodeGeneric parent) : base(accessContainer, parent)
		{
			// The TreeMap keeps gateways keyed and ordered by system alias; it lives as long as
			// the node, so repeated child lookups reuse gateways instead of creating new ones.
			this.osProviderGateways = new TreeMap();
			this.createdNodes = new ArrayList();
		}

		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IApplicationBase getApplicationBase()
		{
			return base.getApplicationBase();
		}

		[HideFromReflection]
		protected internal override ILocalization getLocalization()
		{
			return base.getLocalization();
		}

		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IAccessContainer getAccessContainer()
		{
			return base.getAccessContainer();
		}

		[LineNumberTable(75)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getText()
		{
			// Looks up the display text under key "systems" in the SharedText resources through
			// this node's localization service.
			return ((ILocalization)this.getLocalization()).getLocalizedString(Util.getClassFromTypeHandle(typeof(SharedText).TypeHandle), "systems");
		}

		public override string getTechnicalName()
		{
			return "SYSTEMS";
		}

		public override string getDefaultAttributeTechnicalName()
		{
			// Null here and in getDefaultAttributeText: this node has no default attribute.
			return null;
		}

		public override string getDefaultAttributeText()
		{
			return null;
		}

		[LineNumberTable(new byte[]
		{
			47, 230, 69, 108, 135, 145, 151, 146,
			150, 127, 13, 138, 103, 117, 127, 15,
			101, 119, 233, 70, 98, 114, 116, 101,
			117, 176, 103, 106, 137, 118, 142, 169,
			111, 104, 159, 15, 101, 159, 15, 101,
			255, 16, 22, 239, 112, 146, 247, 96,
			210, 151, 109, 103, 124, 152, 142, 169,
			111, 104, 159, 18, 101, 223, 18, 178,
			127, 4, 142, 116
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override IOsConsumerNode[] getChildrenInternal(OsNodeType[] leafTypes, OsMasterDisplayMode displayMode)
		{
			// Children are collected keyed by alias, so the returned array comes out in the map's
			// string order and an alias listed twice yields one child; for example aliases
			// {"Q1","B2","Q1"} give children B2 then Q1.
			TreeMap treeMap = new TreeMap();
			IConnectionPool connectionPool = this.getApplicationBase().getConnectionPool();
			string[] aliases = connectionPool.getAliases();
			string masterSystemAlias = this.getApplicationBase().getConnectionPool().getMasterSystemAlias();
			// The loop below is timed as one profiling event, ended after all aliases are handled.
			IStatisticEvent statisticEvent = this.getApplicationBase().getStatisticManagerBase().startProfilingEvent("OsConsumerNodeSystems:getChildrenInternal, consumergateway for each system in system landscape");
			// When the service description asks for lazy systems initialization, no gateway is
			// created and no leaf-type filtering happens in this method; every alias becomes a
			// child.
			bool lazySystemsInitialization = this.getAccessContainer().getServiceDescription().hasLazySystemsInitialization();
			foreach (string text in aliases)
			{
				if (!treeMap.containsKey(text))
				{
					// An alias counts as master only if it equals the pool's master alias string;
					// the portal child below is never master.
					bool isMasterSystem = java.lang.String.instancehelper_equals(text, masterSystemAlias);
					if (lazySystemsInitialization)
					{
						// Lazy node: the alias doubles as display text and the gateway is null, so
						// no system description is read here.
						OsConsumerNodeSystem value = new OsConsumerNodeSystem(this.getAccessContainer(), this, text, text, null, isMasterSystem);
						treeMap.put(text, value);
					}
					else
					{
						// A gateway description bound to the session and this alias; it is built
						// on each pass but only consumed when no gateway is cached for the alias.
						IOsProviderGatewayDescription iosProviderGatewayDescription = (IOsProviderGatewayDescription)IOsProviderGateway.SERVICE_TYPE.createServiceDescription((ISessionBoundObject)this.getApplicationBase());
						iosProviderGatewayDescription.setSystemAlias(text);
						IOsProviderGateway iosProviderGateway;
						if (this.osProviderGateways.containsKey(text))
						{
							iosProviderGateway = (IOsProviderGateway)this.osProviderGateways.get(text);
						}
						else
						{
							iosProviderGateway = (IOsProviderGateway)((IServiceDescription)iosProviderGatewayDescription).createService((IServiceManagement)this.getApplicationBase(), this);
							// The result is cached even when createService returns null, so a
							// failed alias keeps mapping to null, is not retried on later calls,
							// and reports system_not_found again each time.
							this.osProviderGateways.put(text, iosProviderGateway);
						}
						// A null gateway leaves the alias without a child and adds an INFO message
						// system_not_found naming the alias instead.
						if (iosProviderGateway != null)
						{
							// Only systems with a gateway get a node, labelled with the pool's
							// display text for that alias.
							ISystemDescription systemDescription = connectionPool.getSystemDescription(text);
							string systemText = systemDescription.getSystemText();
							OsConsumerNodeSystem osConsumerNodeSystem = new OsConsumerNodeSystem(this.getAccessContainer(), this, text, systemText, iosProviderGateway, isMasterSystem);
							// With requested leaf types, the node is kept only when the requested
							// and supported leaf types overlap: requesting {X} from a node that
							// supports {Y, Z} drops it, while a null or empty request keeps every
							// node.
							if (leafTypes != null && leafTypes.Length > 0)
							{
								OsNodeTypeLeaf[] supportedTypes = osConsumerNodeSystem.getSupportedTypes();
								OsNodeTypeLeaf[] values = OsNodeTypeLeaf.leafIntersection(OsNodeType.getLeafTypesArray(leafTypes), supportedTypes);
								if (values.Length != 0)
								{
									treeMap.put(text, osConsumerNodeSystem);
								}
							}
							else
							{
								treeMap.put(text, osConsumerNodeSystem);
							}
						}
						else
						{
							((IMessageProducer)this.getApplicationBase().getMessageManagerBase()).addMessage(Level.INFO, Util.getClassFromTypeHandle(typeof(SharedText).TypeHandle), "system_not_found", new object[]
							{
								text
							});
						}
					}
				}
			}
			this.getApplicationBase().getStatisticManagerBase().endEvent(statisticEvent);
			statisticEvent = this.getApplicationBase().getStatisticManagerBase().startProfilingEvent("OsConsumerNodeSystems:getChildrenInternal, consumergateway for NoConnection system");
			this.getApplicationBase().getStatisticManagerBase().endEvent(statisticEvent);
			statisticEvent = this.getApplicationBase().getStatisticManagerBase().startProfilingEvent("OsConsumerNodeSystems:getChildrenInternal, consumergateway for Portal system");
			// A portal child is added only when the access container supplies a portal gateway; it
			// uses the same leaf-type filter as system children.
			IOsPortalGateway portalGateway = this.getAccessContainer().getPortalGateway();
			if (portalGateway != null)
			{
				string localizedString = this.getLocalization().getLocalizedString(Util.getClassFromTypeHandle(typeof(SharedText).TypeHandle), "portal");
				// Keyed by PORTAL_ALIAS, which sorts before any alias starting with a letter
				// because '@' precedes 'A' and 'a'; a system alias equal to it would be replaced
				// by the portal child.
				OsConsumerNodeSystem osConsumerNodeSystem2 = new OsConsumerNodeSystem(this.getAccessContainer(), this, OsConsumerNodeSystems.PORTAL_ALIAS, localizedString, portalGateway, false);
				if (leafTypes != null && leafTypes.Length > 0)
				{
					OsNodeTypeLeaf[] supportedTypes2 = osConsumerNodeSystem2.getSupportedTypes();
					OsNodeTypeLeaf[] values2 = OsNodeTypeLeaf.leafIntersection(OsNodeType.getLeafTypesArray(leafTypes), supportedTypes2);
					if (values2.Length != 0)
					{
						treeMap.put(OsConsumerNodeSystems.PORTAL_ALIAS, osConsumerNodeSystem2);
					}
				}
				else
				{
					treeMap.put(OsConsumerNodeSystems.PORTAL_ALIAS, osConsumerNodeSystem2);
				}
			}
			this.getApplicationBase().getStatisticManagerBase().endEvent(statisticEvent);
			Collection collection = treeMap.values();
			// Every returned child is remembered so destroy can destroy it; repeated calls create
			// fresh nodes and add them all.
			this.createdNodes.addAll(collection);
			// toArray with a zero-length typed array returns a new IOsConsumerNodeSystem array
			// sized to the map, in key order.
			return (IOsConsumerNodeSystem[])collection.toArray(new IOsConsumerNodeSystem[0]);
		}

		[LineNumberTable(230)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override OsNodeType getType()
		{
			// Both getType and getTopLevelFolderType report SYSTEMS_TOPLEVEL, so this node is
			// identified as the systems top-level entry.
			return OsNodeTypeTopLevel.SYSTEMS_TOPLEVEL;
		}

		public override bool isFolder()
		{
			// Returns false regardless of how many children getChildrenInternal builds.
			return false;
		}

		[LineNumberTable(240)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override OsNodeTypeTopLevel getTopLevelFolderType()
		{
			return OsNodeTypeTopLevel.SYSTEMS_TOPLEVEL;
		}

		public override string getSystem()
		{
			// Null because the node is not tied to one alias; aliases are passed to each child at
			// construction.
			return null;
		}

		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getObjectServicesFileName()
		{
			// This and the following overrides through search pass their arguments to the base
			// class unchanged and return its result.
			return base.getObjectServicesFileName();
		}

		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOsConsumerNode[] getObjectServicesPathArray()
		{
			return base.getObjectServicesPathArray();
		}

		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOsConsumerNode[] getConsumerChildren(OsNodeType[] ontarr, OsMasterDisplayMode omdm)
		{
			return base.getConsumerChildren(ontarr, omdm);
		}

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool hasCreateLinkCapability()
		{
			return base.hasCreateLinkCapability();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("getChildren", "([Ldramevel.ip.bi.bics.objectservices.generic.OsNodeType;)[Ldramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		public virtual IOsConsumerNode[] __n0ebd1e50be9ff5fbd16c8de4(OsNodeType[] ontarr)
		{
			// Exposes base getChildren under the name given in its NameSig attribute and casts the
			// result to IOsConsumerNode[]; the parameterless one below does the same.
			return (IOsConsumerNode[])base.getChildren(ontarr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[NameSig("getChildren", "()[Ldramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IOsConsumerNode[] __n0ebd1e50be9ff5fbd16c8de4()
		{
			return (IOsConsumerNode[])base.getChildren();
		}

		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOsMasterGateway getMasterGateway()
		{
			return base.getMasterGateway();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isAdvancedSearchSupported(OsNodeTypeLeaf ontl)
		{
			return base.isAdvancedSearchSupported(ontl);
		}

		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getNativeDirectory()
		{
			return base.getNativeDirectory();
		}

		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOsConsumerNode getParent()
		{
			return base.getParent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override IOsConsumerNode getConsumerChild(OsNodeType[] ontarr, string s, OsNodeType ont)
		{
			return base.getConsumerChild(ontarr, s, ont);
		}

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOsConsumerNode getConsumerChild(OsNodeType[] ontarr, string s)
		{
			return base.getConsumerChild(ontarr, s);
		}

		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOsConsumerNode getConsumerChildByTopLevelType(OsNodeTypeTopLevel onttl, OsMasterDisplayMode omdm)
		{
			return base.getConsumerChildByTopLevelType(onttl, omdm);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[Obsolete]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		public override IOsConsumerNode getConsumerChildByTopLevelType(OsNodeTypeTopLevel onttl)
		{
			return base.getConsumerChildByTopLevelType(onttl);
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		public override bool isSimpleSearchSupported(OsNodeTypeLeaf ontl)
		{
			return base.isSimpleSearchSupported(ontl);
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override IOsConsumerSearchResult search(IOsSearchCriteria iosc)
		{
			return base.search(iosc);
		}

		[HideFromReflection]
		public IOsConsumerNode[] getConsumerChildren(OsNodeType[] primitive)
		{
			// From here through getChildren(), methods forward unchanged to the base class.
			return base.getConsumerChildren(primitive);
		}

		[HideFromReflection]
		public string getObjectServicesPath()
		{
			return base.getObjectServicesPath();
		}

		[HideFromReflection]
		protected internal override string getSurrogateKey(Map childAttrIdDescPairs)
		{
			return base.getSurrogateKey(childAttrIdDescPairs);
		}

		[HideFromReflection]
		public override IOsNode[] getChildren(OsNodeType[] primitive)
		{
			return base.getChildren(primitive);
		}

		[HideFromReflection]
		public override IOsNode[] getChildren()
		{
			return base.getChildren();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void esi()
		{
		}

		/// <summary>
		/// Map key for the portal child in getChildrenInternal.
		/// </summary>
		private static string PORTAL_ALIAS = "@PORTAL@";

		/// <summary>
		/// Gateways per system alias, filled by non-lazy getChildrenInternal calls, possibly with
		/// null for aliases whose gateway could not be created, and released in destroy.
		/// </summary>
		[Signature("Ljava/util/TreeMap<Ljava/lang/String;Lcom/sap/ip/bi/bics/objectservices/provider/IOsProviderGateway;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private TreeMap osProviderGateways;

		/// <summary>
		/// Every child node returned so far, in return order; set to null by destroy.
		/// </summary>
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/objectservices/generic/OsNode;>;")]
		private List createdNodes;
	}
}
