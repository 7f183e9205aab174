/*
 * Builds the child nodes of a BW object-services tree from flat lists of node structures returned
 * by the inherited getNodes and searchNodes calls. Both getProviderChildren and search group these
 * structures by parent id and wrap the group stored under this node's object-services id in new
 * BWOsProviderStructureNode children. Subclasses supply that id and say whether the node is a
 * root; a root may first take its id from the first structure returned. Properties come from a
 * lazily fetched list, from which two Properties views are built on first use and kept until
 * setProperties replaces the list.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc;
using dramevel.ip.bi.bics.objectservices.search;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes
{
	/// <summary>
	/// Object Service base implementation for BW nodes.
	/// </summary>
	/// <seealso cref="IOsProviderNode"></seealso>
	/// <seealso cref="IOsSearch"></seealso>
	/// <seealso cref="BWOsProviderStructureNode"></seealso>
	public abstract class BWOsProviderNode : BWOsProviderRfcProxyNode
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BWOsProviderNode(IApplicationBase application, IRfcProxy rfcProxy) : base(application, rfcProxy)
		{
		}

		protected internal abstract string getBWObjectServicesId();

		protected internal abstract bool isBWObjectServicesRootNode();

		protected internal abstract bool hasRootNodeWithInitialCall();

		protected internal abstract void setBWObjectServicesId(string s);

		/// <summary>
		/// Replaces the cached structure list and drops both derived views so the next
		/// getProperties or getPropertiesRawValues rebuilds them; passing null makes
		/// getPropertiesInternal fetch the list again.
		/// </summary>
		public virtual void setProperties(List nodeList)
		{
			cachedProperties = nodeList;
			properties = null;
			rawProperties = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOsProviderNode[] getProviderChildren(OsNodeType[] leafTypes, OsMasterDisplayMode displayMode)
		{
			if (leafTypes == null)
			{
				throw new RuntimeException("Leaf types required");
			}
			// Every entry is checked for null, but only the first leaf type is used below.
			for (var index = 0; index < leafTypes.Length; index++)
			{
				if ((object)leafTypes[index] == null)
				{
					throw new RuntimeException("Leaf type is null at position " + index);
				}
			}
		
			// A null display mode falls back to OPEN; the single-argument overload relies on this
			// by passing null.
			var mode = OsMasterDisplayMode.OPEN;
			if ((object)displayMode != null)
			{
				mode = displayMode;
			}
			var leafType = leafTypes[0];
			// A null result from the fetch yields an empty array instead of reaching
			// buildChildList.
			var nodes = getNodes(leafType, getMasterView(), mode, getBWObjectServicesId());
			if (nodes == null)
			{
				return new IOsProviderNode[0];
			}
			var children = buildChildList(leafType, nodes);
			return children;
		}

		public virtual OsMasterView getMasterView()
		{
			return masterView;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IOsProviderNode[] buildChildList(OsNodeType nodeType, List nodes)
		{
			// Groups structures by parent id, for example A(parent R), B(parent A), C(parent R)
			// gives {R:[A,C], A:[B]}; list order within each group follows the fetched order.
			var hashMap = new HashMap();
			IOsMasterNodeStructure osMasterNodeStructure = null;
			for (var i = 0; i < nodes.size(); i++)
			{
				var osMasterNodeStructure2 = (IOsMasterNodeStructure)nodes.get(i);
				// The first structure is remembered only for the root-node id assignment below.
				if (i == 0)
				{
					osMasterNodeStructure = osMasterNodeStructure2;
				}
				var siblings = (List)hashMap.get(osMasterNodeStructure2.getParentId());
				if (siblings == null)
				{
					siblings = new ArrayList();
					hashMap.put(osMasterNodeStructure2.getParentId(), siblings);
				}
				siblings.add(osMasterNodeStructure2);
			}
			// This must run before setChildrenByMap, which reads the id. If the first structure
			// has node id N1 and parent P0, a root with an initial call takes N1, otherwise P0.
			// Sub-level nodes report false here, so their throwing setBWObjectServicesId is not
			// reached.
			if (isBWObjectServicesRootNode())
			{
				if (hasRootNodeWithInitialCall())
				{
					if (osMasterNodeStructure != null)
					{
						setBWObjectServicesId(osMasterNodeStructure.getNodeId());
					}
				}
				else if (osMasterNodeStructure != null)
				{
					setBWObjectServicesId(osMasterNodeStructure.getParentId());
				}
			}
			var array = setChildrenByMap(hashMap, nodeType);
			return array;
		}

		public virtual void setMasterView(OsMasterView view)
		{
			masterView = view;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IOsProviderNode[] setChildrenByMap(Map nodesByParent, OsNodeType hierarchyType)
		{
			// Only the group whose parent id equals this node's id becomes children; other groups
			// in the map are dropped, and a missing group gives an empty array.
			var bWObjectServicesId = getBWObjectServicesId();
			var list = (List)nodesByParent.get(bWObjectServicesId);
			if (list != null)
			{
				var arrayList = new ArrayList();
				for (var i = 0; i < list.size(); i++)
				{
					var osMasterNodeStructure = (IOsMasterNodeStructure)list.get(i);
					// Each child shares this node's application and proxy, inherits its master
					// view and receives the leaf type that was requested as its hierarchy type.
					var bwOsProviderStructureNode = new BWOsProviderStructureNode(getApplicationBase(), getProxy());
					bwOsProviderStructureNode.setMasterView(getMasterView());
					bwOsProviderStructureNode.setMasterStructure(osMasterNodeStructure);
					bwOsProviderStructureNode.setHierarchyType(hierarchyType);
					((List)arrayList).add(bwOsProviderStructureNode);
				}
				return (IOsProviderNode[])((List)arrayList).toArray(new IOsProviderNode[0]);
			}
			return new IOsProviderNode[0];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List getPropertiesInternal()
		{
			// The fetch uses the PROPERTIES view, OPEN mode and this node's BW object key; a null
			// result is not cached, so the fetch is repeated on the next call.
			if (cachedProperties == null)
			{
				cachedProperties = getProperties(getType(), OsMasterView.PROPERTIES, getBWObjectKey(),
					OsMasterDisplayMode.OPEN, null);
			}
			return cachedProperties;
		}
		
		
		#region BWOsProviderRfcProxyNode
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOsProviderNode[] getProviderChildren(OsNodeType[] leafTypes)
		{
			return getProviderChildren(leafTypes, (OsMasterDisplayMode)null);
		}
		#endregion BWOsProviderRfcProxyNode

		#region IOsSearch
		/// <summary>
		/// Get search attributes supported by all leaf types: title and name.
		/// </summary>
		/// <returns> Map with attribute names as keys and <seealso cref="OsAttributeType"></seealso>
		/// as values.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Map getSearchAttributesIntersection() //Map<String, OsAttributeType> 
		{
			// A new map is built on each call, with the same two entries as the union.
			var attributes = new HashMap();
			attributes.put(OsAttributeType.TITLE.getName(), OsAttributeType.TITLE);
			attributes.put(OsAttributeType.NAME.getName(), OsAttributeType.NAME);
			return attributes;
		}

		/// <summary>
		/// Get search attributes supported by at least one leaf type: title and name.
		/// </summary>
		/// <returns> Map with attribute names as keys and <seealso cref="OsAttributeType"></seealso>
		/// as values.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Map getSearchAttributesUnion() //Map<String, OsAttributeType>
		{
			var attributes = new HashMap();
			attributes.put(OsAttributeType.TITLE.getName(), OsAttributeType.TITLE);
			attributes.put(OsAttributeType.NAME.getName(), OsAttributeType.NAME);
			return attributes;
		}

		/// <summary>
		/// Search nodes whose hierarchy is a tree.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOsProviderSearchResult search(IOsSearchCriteria searchCriteria)
		{
			// Follows the same path as getProviderChildren but passes the criteria to searchNodes
			// with the mode fixed to OPEN; on a root node, buildChildList may also reset the
			// object-services id.
			var leafType = searchCriteria.getLeafType();
			var nodes = searchNodes(leafType, getMasterView(), OsMasterDisplayMode.OPEN,
				getBWObjectServicesId(), searchCriteria);
			var osProviderSearchResult = new OsProviderSearchResult();
			if (nodes == null)
			{
				osProviderSearchResult.setResult(new IOsProviderNode[0]);
				return osProviderSearchResult;
			}
			var array = buildChildList(leafType, nodes);
			osProviderSearchResult.setResult(array);
			return osProviderSearchResult;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isAdvancedSearchSupported(OsNodeTypeLeaf leafType)
		{
			return isAdvancedSearchSupportedBw(leafType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isSimpleSearchSupported(OsNodeTypeLeaf leafType)
		{
			return isSimpleSearchSupportedBw(leafType);
		}
		#endregion IOsSearch

		#region IOsNode

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Properties getProperties()
		{
			// Once built, the view is reused; when the list is null an empty Properties is cached
			// here and stays until setProperties clears it.
			if (properties != null)
			{
				return properties;
			}
			properties = new Properties();
			var propertiesInternal = getPropertiesInternal();
			if (propertiesInternal == null)
			{
				return properties;
			}
			for (var i = 0; i < propertiesInternal.size(); i++)
			{
				var osMasterNodePropertyStructure = (IOsMasterNodePropertyStructure)propertiesInternal.get(i);
				// Keyed by property name with the display value; a later entry with the same name
				// overwrites an earlier one.
				properties.setProperty(osMasterNodePropertyStructure.getPropertyName(), osMasterNodePropertyStructure.getPropertyValue());
			}
			return properties;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Properties getPropertiesRawValues()
		{
			if (rawProperties != null)
			{
				return rawProperties;
			}
			rawProperties = new Properties();
			var propertiesInternal = getPropertiesInternal();
			if (propertiesInternal == null)
			{
				return rawProperties;
			}
			for (var i = 0; i < propertiesInternal.size(); i++)
			{
				var osMasterNodePropertyStructure = (IOsMasterNodePropertyStructure)propertiesInternal.get(i);
				// java.util.Properties rejects null values, so entries without a raw value are
				// skipped; this view is keyed by property key rather than name.
				if (osMasterNodePropertyStructure.getPropertyRawValue() != null)
				{
					rawProperties.setProperty(osMasterNodePropertyStructure.getPropertyKey(),
						osMasterNodePropertyStructure.getPropertyRawValue());
				}
			}
			return rawProperties;
		}
		#endregion IOsNode

		#region IOsProviderSearch

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List getSupportedTypes() /*List<OsNodeTypeLeaf>*/
        {
            return base.getSupportedTypes();
        }

        /// <summary>
        /// Null until setMasterView is called; it is passed on to every child built in
        /// setChildrenByMap.
        /// </summary>
        private OsMasterView masterView;
        private Properties properties;
        private Properties rawProperties;
        private List cachedProperties; //List<IOsMasterNodePropertyStructure>
        #endregion IOsProviderSearch
    }
}
