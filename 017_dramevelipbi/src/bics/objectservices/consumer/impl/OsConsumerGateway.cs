/*
 * Acts as a shareable application service that lets consumers navigate a tree of object-services
 * nodes. A single root node is built lazily, and every lookup starts from it. lookupNodes parses
 * an "objectservices:" path into names and node types, then walks the tree one child at a time.
 * The system lookups scan the children of the systems top-level node instead. The master, portal
 * and lookup services are created on first request and kept in fields. destroy destroys the root
 * node, releases each held service through the service manager, and then hands off to the base
 * class.
 */
using System;


namespace dramevel.ip.bi.bics.objectservices.consumer.impl
{
	[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/service/base/BaseService<Lcom/sap/ip/bi/bics/objec" +
		"tservices/consumer/IOsConsumerGateway;>;Lcom/sap/ip/bi/bics/objectservices/cons" +
		"umer/IOsConsumerGateway;Lcom/sap/ip/bi/bics/objectservices/consumer/impl/nodes" +
		"/IAccessContainer;")]
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerGateway", "dramevel.ip.bi.bics.objectservices.consumer.impl.nodes.IAccessContainer" })]
	public class OsConsumerGateway : global::dramevel.ip.bi.@base.application.service.@base.BaseService, global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerGateway, global::dramevel.ip.bi.bics.objectservices.consumer.impl.nodes.IAccessContainer
	{
		// Null until getRootNode first runs, and reset to null by destroy, after which the next
		// getRootNode builds a fresh root.
		private global::dramevel.ip.bi.bics.objectservices.consumer.impl.nodes.OsConsumerNodeRoot singleRootNode = null;

		// Created by getMasterSystemProvider with this gateway as owner, and released in destroy.
		private global::dramevel.ip.bi.bics.objectservices.master.IOsMasterGateway masterProvider = null;

		// Created by getPortalGateway with this gateway as owner, and released in destroy.
		private global::dramevel.ip.bi.bics.objectservices.portal.IOsPortalGateway portalGateway = null;

		// Created by getLookupService with this gateway as owner, and released in destroy.
		private global::dramevel.ip.bi.bics.persistence.external.objectservice.ILookupService viewLookupService = null;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 5, 107, 172 })]
		public virtual global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode getRootNode()
		{
			if (singleRootNode == null)
			{
				// The root receives this gateway, so nodes reach the application and the services
				// through it.
				singleRootNode = new global::dramevel.ip.bi.bics.objectservices.consumer.impl.nodes.OsConsumerNodeRoot(this);
			}
			return singleRootNode;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 69, 112, 176, 130, 102, 166, 179, 106, 107,
			172, 137, 108, 204, 144, 101, 105, 107, 108, 109,
			137, 110, 233, 56, 233, 76, 102, 117, 236, 69,
			167, 104, 132, 104, 111, 175, 142, 103, 191, 18,
			106, 228, 52, 243, 80
		})]
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		public virtual global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode[] lookupNodes(string objectServicesPath)
		{
			// The prefix check is ordinal and therefore case-sensitive; a null path fails here
			// before any parsing.
			if (!objectServicesPath.StartsWith("objectservices:", StringComparison.Ordinal))
			{
				throw new global::java.lang.IllegalArgumentException("Object services path must start with scheme objectservices:");
			}
			global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] filterTypes = null;
			global::java.util.ArrayList names = new global::java.util.ArrayList();
			global::java.util.ArrayList types = new global::java.util.ArrayList();
			// Skips the scheme and one more character after the colon. For
			// "objectservices:/T/a.S/b.F" the path becomes "T/a.S/b.F", typeName is "T" and
			// nodePath is "a.S/b.F".
			string path = global::java.lang.String.instancehelper_substring(objectServicesPath, "objectservices:".Length + 1);
			// The remainder must contain a slash; with none, indexOf gives -1 and the substring
			// call below throws.
			int slashIndex = global::java.lang.String.instancehelper_indexOf(path, '/');
			string typeName = global::java.lang.String.instancehelper_substring(path, 0, slashIndex);
			string nodePath = global::java.lang.String.instancehelper_substring(path, slashIndex + 1);
			// The first segment names the filter type. When it resolves to UNKNOWN, the filter is
			// taken from the last path segment further down.
			global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType filterType = global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType.get(typeName);
			if (filterType != dramevel.ip.bi.bics.objectservices.generic.OsNodeType.UNKNOWN)
			{
				filterTypes = new global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[]
				{
					filterType
				};
			}
			// StringTokenizer skips empty tokens, so repeated slashes do not produce empty names.
			global::java.util.StringTokenizer stringTokenizer = new global::java.util.StringTokenizer(nodePath, "/");
			while (stringTokenizer.hasMoreTokens())
			{
				string token = stringTokenizer.nextToken();
				// Each segment is split at its first dot into an escaped name and a type name. A
				// segment without a dot makes substring(0, -1) throw, and a literal dot can never
				// be part of the name.
				int dotIndex = global::java.lang.String.instancehelper_indexOf(token, '.');
				string escapedName = global::java.lang.String.instancehelper_substring(token, 0, dotIndex);
				string nodeTypeName = global::java.lang.String.instancehelper_substring(token, dotIndex + 1);
				global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType nodeType = global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType.get(nodeTypeName);
				// Names and types are kept in parallel lists, index by index, for the walk below.
				names.add((object)global::dramevel.ip.bi.bics.objectservices.consumer.impl.nodes.EscapeUtil.unescape(escapedName));
				types.add((object)nodeType);
			}
			if (filterTypes == null)
			{
				// Only reached when the filter was UNKNOWN. An empty nodePath leaves types empty,
				// so get(-1) throws; at least one segment is required.
				global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType lastType = (global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType)types.get(types.size() - 1);
				filterTypes = new global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[]
				{
					lastType
				};
			}
			global::java.util.ArrayList nodes = new global::java.util.ArrayList();
			global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode rootNode = getRootNode();
			global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode currentNode = rootNode;
			// Walks down from the root, resolving each name among the children of the previous
			// node with the same filter types. The result holds one node per segment in path
			// order, with the root excluded.
			for (int i = 0; i < names.size(); i++)
			{
				string name = (string)names.get(i);
				global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType childType = (global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType)types.get(i);
				global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode consumerChild = currentNode.getConsumerChild(filterTypes, name, childType);
				if (consumerChild == null)
				{
					// A single missing segment aborts the whole lookup; the message names both the
					// segment and the full path.
					throw new global::java.io.IOException("Child cannot be found: " + name + " of path: " + objectServicesPath);
				}
				nodes.add((object)consumerChild);
				currentNode = consumerChild;
			}
			return (global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode[])nodes.toArray(new global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode[0]);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(300)]
		public override global::dramevel.ip.bi.@base.application.service.IServiceDescription getServiceDescription()
		{
			// Narrows the base description; the cast fails if the base holds a description of
			// another type.
			return (global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerGatewayDescription)base.getServiceDescription();
		}

		// Routes the IAccessContainer view of the description through the public override.
		global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerGatewayDescription global::dramevel.ip.bi.bics.objectservices.consumer.impl.nodes.IAccessContainer.getServiceDescription()
		{
			return (global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerGatewayDescription)getServiceDescription();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(32)]
		public OsConsumerGateway()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 14, 107, 107, 199, 140, 107, 109, 167, 107, 109, 167, 107, 109, 167, 102 })]
		public override void destroy()
		{
			// The root node is destroyed first, then each held service is released. Every field is
			// cleared afterwards, so a second destroy skips it and a later getter creates a new
			// one instead of reusing a released service.
			if (singleRootNode != null)
			{
				singleRootNode.destroy();
				singleRootNode = null;
			}
			// The application must still be reachable here, which is why base.destroy runs last.
			global::dramevel.ip.bi.@base.application.service.IServiceManagement serviceManager = getApplication().getServiceManager();
			if (masterProvider != null)
			{
				serviceManager.releaseService((global::dramevel.ip.bi.@base.application.service.IService)masterProvider, this);
				masterProvider = null;
			}
			if (portalGateway != null)
			{
				serviceManager.releaseService((global::dramevel.ip.bi.@base.application.service.IService)portalGateway, this);
				portalGateway = null;
			}
			if (viewLookupService != null)
			{
				serviceManager.releaseService((global::dramevel.ip.bi.@base.application.service.IService)viewLookupService, this);
				viewLookupService = null;
			}
			base.destroy();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			42, 103, 109, 141, 102, 116, 108, 3, 236, 69,
			101, 116, 114, 3, 236, 71
		})]
		public virtual global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNodeSystem getSystemNode(string systemAlias)
		{
			global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode rootNode = getRootNode();
			// The systems node is found by its top-level type, and its children are cast to system
			// nodes, so every child there must be one.
			global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode systemsNode = rootNode.getConsumerChildByTopLevelType(dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeTopLevel.SYSTEMS_TOPLEVEL, null);
			global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNodeSystem[] children = (global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNodeSystem[])systemsNode.getChildren(null);
			// A null alias selects the first child that reports itself as the master system.
			// Otherwise the technical name must match exactly, including case. If nothing matches,
			// null is returned.
			if (systemAlias == null)
			{
				global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNodeSystem[] systems = children;
				int count = systems.Length;
				int index = 0;
				while (index < count)
				{
					global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNodeSystem system = systems[index];
					if (system.isMasterSystem())
					{
						return system;
					}
					index++;
				}
			}
			else
			{
				global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNodeSystem[] systems = children;
				int count = systems.Length;
				int index = 0;
				while (index < count)
				{
					global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNodeSystem system = systems[index];
					if (string.Equals(system.getTechnicalName(), systemAlias))
					{
						return system;
					}
					index++;
				}
			}
			return null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 70, 107, 188 })]
		public virtual global::dramevel.ip.bi.bics.objectservices.portal.IOsPortalGateway getPortalGateway()
		{
			if (portalGateway == null)
			{
				// Built from the service type alone, with no description settings, on first call
				// only.
				portalGateway = (global::dramevel.ip.bi.bics.objectservices.portal.IOsPortalGateway)global::dramevel.ip.bi.bics.objectservices.portal.IOsPortalGateway.SERVICE_TYPE.createService((global::dramevel.ip.bi.@base.application.service.IServiceManagement)getApplication(), this);
			}
			return portalGateway;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 84, 107, 118, 182, 184 })]
		public virtual global::dramevel.ip.bi.bics.objectservices.master.IOsMasterGateway getMasterSystemProvider()
		{
			if (masterProvider == null)
			{
				// The master alias is copied from the connection pool only when the provider is
				// first created. A later change to the pool's alias does not reach the cached
				// provider, unlike getMasterSystemAlias, which reads the pool on every call.
				global::dramevel.ip.bi.bics.objectservices.master.IOsMasterGatewayDescription osMasterGatewayDescription = (global::dramevel.ip.bi.bics.objectservices.master.IOsMasterGatewayDescription)global::dramevel.ip.bi.bics.objectservices.master.IOsMasterGateway.SERVICE_TYPE.createServiceDescription(getSessionAnchor());
				osMasterGatewayDescription.setSystemAlias(getApplication().getConnectionPool().getMasterSystemAlias());
				masterProvider = (global::dramevel.ip.bi.bics.objectservices.master.IOsMasterGateway)((global::dramevel.ip.bi.@base.application.service.IServiceDescription)osMasterGatewayDescription).createService((global::dramevel.ip.bi.@base.application.service.IServiceManagement)getApplication(), this);
			}
			return masterProvider;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 97, 107, 150, 184 })]
		public virtual global::dramevel.ip.bi.bics.persistence.external.objectservice.ILookupService getLookupService()
		{
			if (viewLookupService == null)
			{
				// Created the same way as the master provider but without a system alias.
				global::dramevel.ip.bi.bics.persistence.external.objectservice.ILookupServiceDescription osLookupServiceDescription = (global::dramevel.ip.bi.bics.persistence.external.objectservice.ILookupServiceDescription)global::dramevel.ip.bi.bics.persistence.external.objectservice.ILookupService.SERVICE_TYPE.createServiceDescription(getSessionAnchor());
				viewLookupService = (global::dramevel.ip.bi.bics.persistence.external.objectservice.ILookupService)((global::dramevel.ip.bi.@base.application.service.IServiceDescription)osLookupServiceDescription).createService((global::dramevel.ip.bi.@base.application.service.IServiceManagement)getApplication(), this);
			}
			return viewLookupService;
		}

		public override bool isApplicable()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 114, 107, 107, 107 })]
		public override void initialization()
		{
			// The returned names are discarded. Reading these constants makes their types
			// initialize when initialization runs.
			dramevel.ip.bi.bics.objectservices.generic.OsNodeType.UNKNOWN.getName();
			dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.FILE.getName();
			dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeTopLevel.SYSTEMS_TOPLEVEL.getName();
		}

		public override bool isShareable()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 126, 136 })]
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		public virtual global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode lookupNode(string objectServicesPath)
		{
			// lookupNodes either throws or returns at least one node, so the last element always
			// exists and is the node the full path points to.
			global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode[] array = lookupNodes(objectServicesPath);
			return array[array.Length - 1];
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 143, 146, 141, 166, 116, 137, 105, 138, 105,
			255, 15, 57, 236, 75
		})]
		public virtual global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNodeSystem[] lookupSystemsForTypes(dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[] loadTypes)
		{
			// Uses the same systems node as getSystemNode.
			global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode systemsNode = getRootNode().getConsumerChildByTopLevelType(dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeTopLevel.SYSTEMS_TOPLEVEL, null);
			global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNodeSystem[] systems = (global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNodeSystem[])systemsNode.getChildren(null);
			// The TreeMap orders the result by technical name. Systems that share a technical name
			// collapse to the last one seen.
			global::java.util.TreeMap treeMap = new global::java.util.TreeMap();
			int count = systems.Length;
			for (int i = 0; i < count; i++)
			{
				global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNodeSystem osConsumerNodeSystem = systems[i];
				string technicalName = osConsumerNodeSystem.getTechnicalName();
				dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[] supportedTypes = osConsumerNodeSystem.getSupportedTypes();
				// A system is kept if it shares at least one leaf type with loadTypes. For
				// example, supported {A, B} and requested {B} intersect to {B}, so that system is
				// included; an empty intersection excludes it.
				dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[] commonTypes = global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.leafIntersection(supportedTypes, loadTypes);
				if (commonTypes.Length > 0)
				{
					treeMap.put(technicalName, osConsumerNodeSystem);
				}
			}
			return (global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNodeSystem[])treeMap.values().toArray(new global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNodeSystem[0]);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(280)]
		public virtual global::dramevel.ip.bi.@base.application.IApplicationBase getApplicationBasePublic()
		{
			// Public route to the application for callers of the container interface.
			return getApplication();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(285)]
		public virtual string getTextForType(dramevel.ip.bi.bics.objectservices.generic.OsNodeType type)
		{
			// Type text comes from the helper, using the application's localization service.
			return NodeTypeTextHelper.getText(type, getApplication().getLocalizationService());
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(290)]
		public virtual string getMimeForType(dramevel.ip.bi.bics.objectservices.generic.OsNodeType type)
		{
			return NodeTypeTextHelper.getMime(type);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(295)]
		public virtual string getMasterSystemAlias()
		{
			// Read from the connection pool on every call, so it reflects the current alias rather
			// than the one the cached master provider was created with.
			return getApplication().getConnectionPool().getMasterSystemAlias();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.NameSig("getServiceDescription", "()Ldramevel.ip.bi.base.application.service.IServiceDescription;")]
		public virtual global::dramevel.ip.bi.@base.application.service.IServiceDescription getBaseServiceDescription()
		{
			// Forwards to the override, so the narrowed description is what gets returned.
			return getServiceDescription();
		}

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.@base.application.IApplication global::dramevel.ip.bi.@base.application.service.IService.getApplication()
		{
			// The IService view gets the application cast to IApplication; any other application
			// type fails the cast.
			return (global::dramevel.ip.bi.@base.application.IApplication)getApplication();
		}

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.@base.application.service.IServiceDescription global::dramevel.ip.bi.@base.application.service.IService.getServiceDescription()
		{
			// Goes through getBaseServiceDescription, so all description accessors end at the same
			// override.
			return getBaseServiceDescription();
		}
	}
}
