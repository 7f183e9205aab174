/*
 * A system-level node in an object-services provider tree, working over the RFC proxy it is given.
 * On first request it builds seven child nodes and caches them: history, favorites, roles, info
 * area, MDX queries, workspaces and environments. Each child shares the node's application base
 * and RFC proxy. Search, search attributes and search-support checks go to a new
 * BWOsProviderSearch created for each call. Supported leaf types are cached after the first lookup
 * and handed out as copies. Property reading is passed to BWOsProviderRfcFunctions using the same
 * proxy.
 */
using java;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeSystem", "dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeSystemPropertiesReader" })]
	public class BWOsProviderSystem : dramevel.ip.bi.bics.objectservices.provider.OsProviderNode, dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeSystem, dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeSystemPropertiesReader
	{
		// Null until the first getSupportedTypes call, then holds that result. No shown method
		// clears it again, so the lookup happens once per instance.
		private dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[] supportedTypes;

		// Set only in the constructor. It is passed to every child, folder and search node and to
		// the RFC helper calls, so all of them talk through the same proxy.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy rfcProxy;

		// Built on the first getProviderChildren call and kept after that. The same array instance
		// is returned to every caller, unlike supportedTypes, which is copied.
		private dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] children;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 13, 107, 135, 109, 109, 109, 110, 110, 110, 142, 191, 13 })]
		public override global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] getProviderChildren(dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes, dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode displayMode)
		{
			// leafTypes and displayMode are not read, so every call gets the same seven children,
			// whatever filter or display mode is passed.
			if (children == null)
			{
				dramevel.ip.bi.@base.application.IApplicationBase applicationBase = this.getApplicationBase();
				global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderHistory bWOsProviderHistory = new global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderHistory(applicationBase, this.rfcProxy);
				global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderFavorites bWOsProviderFavorites = new global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderFavorites(applicationBase, this.rfcProxy);
				global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderRoles bWOsProviderRoles = new global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderRoles(applicationBase, this.rfcProxy);
				global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderInfoArea bWOsProviderInfoArea = new global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderInfoArea(applicationBase, this.rfcProxy);
				global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderMdxQueries bWOsProviderMdxQueries = new global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderMdxQueries(applicationBase, this.rfcProxy);
				global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderWorkspaces bWOsProviderWorkspaces = new global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderWorkspaces(applicationBase, this.rfcProxy);
				global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderEnvironments bWOsProviderEnvironments = new global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderEnvironments(applicationBase, this.rfcProxy);
				// The order of this array is the order callers see: history first, environments
				// last.
				this.children = new dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] {
				bWOsProviderHistory,
				bWOsProviderFavorites,
				bWOsProviderRoles,
				bWOsProviderInfoArea,
				bWOsProviderMdxQueries,
				bWOsProviderWorkspaces,
				bWOsProviderEnvironments
			};
			}
			return this.children;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 40, 107, 209, 114, 135, 114, 113, 103, 52, 173, 133, 191, 81 })]
		public virtual global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[] getSupportedTypes()
		{
			// A clone is returned so that callers changing the array cannot change the cached
			// types.
			if (this.supportedTypes != null)
			{
				return (global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[])global::java.lang.Object.instancehelper_clone(this.supportedTypes);
			}
			// The supported types are taken from a temporary search node; it is used only for this
			// lookup and then dropped.
			global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderSearch bWOsProviderSearch = new global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderSearch(this.getApplicationBase(), this.rfcProxy);
			global::java.util.List list = ((global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderNode)bWOsProviderSearch).getSupportedTypes();
			// A null or empty list from the search node selects the fixed fallback below. For
			// example, a list of three types gives a three-element array, and an empty list gives
			// the twelve defaults.
			if (list != null && list.size() > 0)
			{
				this.supportedTypes = new global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[list.size()];
				for (int i = 0; i < list.size(); i++)
				{
					// Each list element is cast to OsNodeTypeLeaf; any element of another type
					// makes this cast throw.
					this.supportedTypes[i] = (global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf)list.@get(i);
				}
			}
			else
			{
				// The fallback set holds twelve leaf types. Because it is stored as well, the
				// search node is not asked again later.
				this.supportedTypes = new global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[] {
				global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.INFOPROVIDER,
				global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.QUERY_VIEW,
				global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.QUERY,
				global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.AGGR,
				global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.AREA,
				global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.PLANNING_FUNCTION,
				global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.PLANNING_SEQUENCE,
				global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.SELECTION_OBJECT,
				global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.TEMPLATE,
				global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.WEB_ITEM,
				global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.ADSO,
				global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.HCPR
			};
			}
			return (global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[])global::java.lang.Object.instancehelper_clone(this.supportedTypes);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 1, 233, 55, 231, 74, 103 })]
		public BWOsProviderSystem(dramevel.ip.bi.@base.application.IApplicationBase application, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy rfcProxy)
			: base(application)
		{
			// Starting as null is what makes the first getSupportedTypes call do the lookup.
			this.supportedTypes = null;
			this.rfcProxy = rfcProxy;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(57)]
		public override global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] getProviderChildren(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes)
		{
			// Passes a null display mode; the two-argument overload ignores it anyway, so both
			// overloads return the same cached children.
			return this.getProviderChildren(leafTypes, null);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(82)]
		public override global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType getType()
		{
			// Reports this node as the top-level SYSTEM type, whatever children or supported types
			// it has.
			return global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeTopLevel.SYSTEM;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(113)]
		public virtual global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode createViewFolder(string key, global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType nodeType)
		{
			// Creates a new folder node on every call, with nothing cached. The key and node type
			// are passed through unchanged, together with this node's application base and proxy.
			return new global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderQueryViewFolder(this.getApplicationBase(), this.rfcProxy, key, nodeType);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/objectservices/generic/OsAttributeType;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 68, 178 })]
		public override global::java.util.Map getSearchAttributesIntersection()
		{
			// A new search node is built for each call, so the attribute map comes straight from
			// it and is not cached here.
			global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderSearch bWOsProviderSearch = new global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderSearch(this.getApplicationBase(), this.rfcProxy);
			return bWOsProviderSearch.getSearchAttributesIntersection();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/objectservices/generic/OsAttributeType;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 76, 178 })]
		public override global::java.util.Map getSearchAttributesUnion()
		{
			// Same pattern as the intersection method, but it returns the union map from a fresh
			// search node.
			global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderSearch bWOsProviderSearch = new global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderSearch(this.getApplicationBase(), this.rfcProxy);
			return bWOsProviderSearch.getSearchAttributesUnion();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 84, 178 })]
		public override global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderSearchResult search(global::dramevel.ip.bi.bics.objectservices.search.IOsSearchCriteria searchCriteria)
		{
			// The criteria go to a new search node unchanged, and its result is returned as is.
			global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderSearch bWOsProviderSearch = new global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderSearch(this.getApplicationBase(), this.rfcProxy);
			return bWOsProviderSearch.search(searchCriteria);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 92, 162, 167, 145, 146, 136, 111, 98, 229, 60, 236, 72 })]
		public override bool isAdvancedSearchSupported(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf leafType)
		{
			// The answer starts as true and only a failing check below turns it false.
			int supported = 1;
			global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[] supportedTypes = this.getSupportedTypes();
			// Only the requested type that also appears among this system's supported types is
			// checked. If the intersection is empty, the loop never runs and the method returns
			// true.
			global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[] array = global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.leafIntersection(supportedTypes, new global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[] { leafType });
			global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderSearch bWOsProviderSearch = new global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderSearch(this.getApplicationBase(), this.rfcProxy);
			for (int i = 0; i < array.Length; i++)
			{
				// The first intersected type for which the search node denies advanced search ends
				// the loop with false.
				if (!((global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderNode)bWOsProviderSearch).isAdvancedSearchSupported(array[i]))
				{
					supported = 0;
					break;
				}
			}
			return supported != 0;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 115, 162, 167, 145, 146, 150, 109, 98, 229, 60, 236, 72 })]
		public override bool isSimpleSearchSupported(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf leafType)
		{
			// Mirrors the advanced-search check: it starts at true and is cleared by the first
			// type that fails.
			int supported = 1;
			global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[] supportedTypes = this.getSupportedTypes();
			// getSupportedTypes returns a copy here, so intersecting it cannot change the cache.
			// An empty intersection again gives true.
			global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[] array = global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.leafIntersection(supportedTypes, new global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[] { leafType });
			global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderSearch bWOsProviderSearch = new global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderSearch(this.getApplicationBase(), this.rfcProxy);
			global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[] array2 = array;
			int count = array2.Length;
			for (int i = 0; i < count; i++)
			{
				global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf leafType2 = array2[i];
				// Stops at the first intersected type for which the search node denies simple
				// search.
				if (!((global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.BWOsProviderNode)bWOsProviderSearch).isSimpleSearchSupported(leafType2))
				{
					supported = 0;
					break;
				}
			}
			return supported != 0;
		}
		public override global::java.util.Properties getProperties()
		{
			// Returns null, so callers of getProperties on this node must handle a missing
			// Properties object.
			return null;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/objectservices/provider/IOsProviderNode;>;)Z")]
		[global::IKVM.Attributes.LineNumberTable(193)]
		public virtual bool readProperties(global::java.util.List providerNodes)
		{
			// Passes the caller's node list, together with this node's proxy, to the RFC helper
			// and returns its boolean result unchanged.
			return global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc.BWOsProviderRfcFunctions.readProperties(this.rfcProxy, providerNodes);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(198)]
		public virtual bool isReadPropertiesSupported()
		{
			// The answer comes only from the RFC helper given this node's proxy; nothing about
			// this node's own state is checked.
			return global::dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc.BWOsProviderRfcFunctions.isReadPropertiesSupported(this.rfcProxy);
		}
	}
}
