/*
 * Base node of a consumer-side object-services tree. Each node keeps the access container it was
 * built with and its parent, which is null at the root. Subclasses supply children through
 * getChildrenInternal, and getConsumerChildren caches the last result keyed by leaf types and
 * display mode, handing out a clone each time. Child lookup by id or by name and type, path
 * building by walking parents up to the root, and surrogate key lookup through the container's
 * lookup service all build on these. Search, link creation and native directories are unsupported
 * unless a subclass overrides them.
 */
namespace dramevel.ip.bi.bics.objectservices.consumer.impl.nodes
{

	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode" })]
	public abstract class OsConsumerNodeGeneric : dramevel.ip.bi.bics.objectservices.generic.OsNode, IOsConsumerNode
	{
		// Source of the application base, master gateway and lookup service; it is set once in the
		// constructor.
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)] private IAccessContainer accessContainer;
		// Null for the root node, which ends the parent walks in the path methods.
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)] private IOsConsumerNode parent;
		// The three cache fields are written together, and a null cachedChildren means nothing has
		// been cached yet.
		private dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypesOfCachedChildren;
		private dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode displayModeOfCachedChildren;
		private IOsConsumerNode[] cachedChildren;

		// Called only when the cache misses for the given leaf types and display mode.
		protected internal abstract IOsConsumerNode[] getChildrenInternal(dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes, dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode displayMode);

		[IKVM.Attributes.HideFromReflection]
		public abstract string getSystem();

		[IKVM.Attributes.HideFromReflection]
		public abstract dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeTopLevel getTopLevelFolderType();

		// Goes through the cached consumer path with no display mode.
		[IKVM.Attributes.LineNumberTable(94)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.objectservices.generic.IOsNode[] getChildren(dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes)
		{
			return getConsumerChildren(leafTypes);
		}

		[IKVM.Attributes.LineNumberTable(134)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IOsConsumerNode[] getConsumerChildren(dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes)
		{
			return getConsumerChildren(leafTypes, null);
		}

		public virtual IAccessContainer getAccessContainer()
		{
			return accessContainer;
		}

		// On a miss the cache keys and children are replaced before the result is returned.
		// Returning a clone lets callers change the array without touching the cache, though the
		// nodes inside are shared.
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			89, 109, 103, 103,
			174
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IOsConsumerNode[] getConsumerChildren(dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes, dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode displayMode)
		{
			if (!isCacheValid(leafTypes, displayMode))
			{
				leafTypesOfCachedChildren = leafTypes;
				displayModeOfCachedChildren = displayMode;
				cachedChildren = getChildrenInternal(leafTypes, displayMode);
			}
			return (IOsConsumerNode[])java.lang.Object.instancehelper_clone(cachedChildren);
		}

		// Leaf type arrays are compared by content through equalNodeTypeArrays, while display
		// modes are compared by reference, so a null mode matches only a cached null. Example: a
		// cache built for (T, null) hits for (T, null) but misses for (T, M) and is then replaced,
		// so alternating between modes recomputes the children on every call.
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			111, 115, 109, 148
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool isCacheValid(dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes, dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode displayMode)
		{
			int hasCache = cachedChildren == null ? 0 : 1;
			int sameLeafTypes = dramevel.ip.bi.bics.objectservices.generic.OsNodeType.equalNodeTypeArrays(leafTypes, leafTypesOfCachedChildren) ? 1 : 0;
			int sameDisplayMode = (object)displayModeOfCachedChildren != (object)displayMode ? 0 : 1;
			if (hasCache != 0 && sameLeafTypes != 0 && sameDisplayMode != 0)
			{
				return true;
			}
			return false;
		}

		// The default finds nothing and returns null; subclasses can override it.
		public virtual IOsConsumerNode getConsumerChildByTopLevelType(dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeTopLevel topLevelType, dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode displayMode)
		{
			return null;
		}

		// Null leaf types become part of the cache key like any other value.
		[IKVM.Attributes.LineNumberTable(89)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.objectservices.generic.IOsNode[] getChildren()
		{
			return getChildren(null);
		}

		// The cast holds because the base getChildren here returns the array built by
		// getConsumerChildren.
		IOsConsumerNode[] IOsConsumerNode.getChildren(dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes)
		{
			return (IOsConsumerNode[])getChildren(leafTypes);
		}

		IOsConsumerNode[] IOsConsumerNode.getChildren()
		{
			return (IOsConsumerNode[])getChildren();
		}

		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			5, 104, 103, 103
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public OsConsumerNodeGeneric(IAccessContainer container, IOsConsumerNode parentNode)
		{
			accessContainer = container;
			parent = parentNode;
		}

		[IKVM.Attributes.LineNumberTable(66)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.application.IApplicationBase getApplicationBase()
		{
			return accessContainer.getApplicationBasePublic();
		}

		[IKVM.Attributes.LineNumberTable(75)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.objectservices.master.IOsMasterGateway getMasterGateway()
		{
			return accessContainer.getMasterSystemProvider();
		}

		// Reaches the localization service through the access container's application base.
		[IKVM.Attributes.LineNumberTable(103)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual dramevel.ip.bi.@base.service.localization.ILocalization getLocalization()
		{
			return getAccessContainer().getApplicationBasePublic().getLocalizationService();
		}

		// Scans the possibly cached children in order and returns the first whose id equals id, or
		// null when none match.
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			58, 136, 113, 114,
			3, 232, 70
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IOsConsumerNode getConsumerChild(dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes, string id)
		{
			IOsConsumerNode[] iOsConsumerNodes = getConsumerChildren(leafTypes);
			IOsConsumerNode[] iOsConsumerNodes2 = iOsConsumerNodes;
			int count = iOsConsumerNodes2.Length;
			int i = 0;
			while (i < count)
			{
				IOsConsumerNode osConsumerNode = iOsConsumerNodes2[i];
				if (java.lang.String.instancehelper_equals(osConsumerNode.getId(), id))
				{
					return osConsumerNode;
				}
				i++;
			}
			return null;
		}

		// The type must be the same object as type and the name must be equal; the first child
		// matching both is returned, or null.
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			71, 136, 113, 127,
			0, 3, 232, 70
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IOsConsumerNode getConsumerChild(dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes, string name, dramevel.ip.bi.bics.objectservices.generic.OsNodeType type)
		{
			IOsConsumerNode[] iOsConsumerNodes = getConsumerChildren(leafTypes);
			IOsConsumerNode[] iOsConsumerNodes2 = iOsConsumerNodes;
			int count = iOsConsumerNodes2.Length;
			int i = 0;
			while (i < count)
			{
				IOsConsumerNode osConsumerNode = iOsConsumerNodes2[i];
				if ((object)osConsumerNode.getType() == (object)type && java.lang.String.instancehelper_equals(osConsumerNode.getName(), name))
				{
					return osConsumerNode;
				}
				i++;
			}
			return null;
		}

		public virtual IOsConsumerNode getParent()
		{
			return parent;
		}

		// Collects this node and its ancestors, then writes them from the root down with '/'
		// between them. The root writes the prefix and the hierarchy type name of this node, not
		// of the root, and every other node writes its file name. Example for root R, child A,
		// this node B: the list is [B, A, R], giving "objectservices:/<hierarchy type>/<A file
		// name>/<B file name>".
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 66, 134, 103,
			40, 223, 3, 135,
			148, 106, 143, 108,
			109, 106, 115, 101,
			175, 104, 234, 52,
			235, 80
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string getObjectServicesPath()
		{
			java.util.ArrayList arrayList = new java.util.ArrayList();
			object osConsumerNode = this;
			while (osConsumerNode != null)
			{
				arrayList.add(osConsumerNode);
				osConsumerNode = ((!(osConsumerNode is IOsConsumerNode)) ? null : ((IOsConsumerNode) osConsumerNode).getParent());
			}
			int i = arrayList.size();
			dramevel.ip.bi.util.builder.bi.BiStringBuilder biStringBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(OsConsumerNodeGeneric).TypeHandle), i * 4);
			int level = i - 1;
			while (level >= 0)
			{
				IOsConsumerNode osConsumerNode2 = (IOsConsumerNode)arrayList.get(level);
				if (osConsumerNode2.getParent() == null)
				{
					biStringBuilder.append("objectservices:");
					biStringBuilder.append('/');
					biStringBuilder.append(getHierarchyType().getName());
				}
				else
				{
					biStringBuilder.append(osConsumerNode2.getObjectServicesFileName());
				}
				if (level > 0)
				{
					biStringBuilder.append('/');
				}
				level--;
			}
			return biStringBuilder.resolveAndRelease();
		}

		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 97, 159, 4
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getObjectServicesFileName()
		{
			// The file name is the escaped node name, a dot, and the node type's name.
			string objectServicesFileName = dramevel.ip.bi.util.StringUtils.concatenate(EscapeUtil.escape(getName()), java.lang.String.valueOf('.'), getType().getName());
			return objectServicesFileName;
		}

		// Inserting at index 0 orders the array from the root down to this node.
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 104, 98, 134,
			101, 104, 31, 0,
			227, 69
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IOsConsumerNode[] getObjectServicesPathArray()
		{
			object osConsumerNode = this;
			java.util.ArrayList arrayList = new java.util.ArrayList();
			while (osConsumerNode != null)
			{
				arrayList.add(0, osConsumerNode);
				osConsumerNode = ((!(osConsumerNode is IOsConsumerNode)) ? null : ((IOsConsumerNode) osConsumerNode).getParent());
			}
			return (IOsConsumerNode[])arrayList.toArray(new IOsConsumerNode[0]);
		}

		// Same as the two-argument form with no display mode.
		[IKVM.Attributes.LineNumberTable(236)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Obsolete]
		public virtual IOsConsumerNode getConsumerChildByTopLevelType(dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeTopLevel topLevelType)
		{
			return getConsumerChildByTopLevelType(topLevelType, null);
		}

		// Throws UnsupportedOperationException unless a subclass overrides it.
		[IKVM.Attributes.LineNumberTable(250)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getNativeDirectory()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		public virtual bool hasCreateLinkCapability()
		{
			return false;
		}

		// Builds one lookup record carrying this node's system alias and copies every key property
		// into it; each key and value must be a string or the casts fail. The lookup service then
		// fills object ids for the record, and the id read back from the record is returned.
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 152, 140, 135,
			140, 167, 140, 101,
			141, 255, 0, 61,
			232, 71, 112
		})]
		[IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/Object;Ljava/lang/Object;>;)Ljava/lang/String;")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual string getSurrogateKey(java.util.Map keyProperties)
		{
			dramevel.ip.bi.bics.persistence.external.objectservice.ILookupService lookupService = getAccessContainer().getLookupService();
			dramevel.ip.bi.bics.persistence.external.objectservice.ILookupRecord record = lookupService.createLookupRecord();
			record.setSystemAlias(getSystem());
			java.util.Properties properties = record.getProperties();
			java.util.Iterator entryIterator = keyProperties.entrySet().iterator();
			while (entryIterator.hasNext())
			{
				java.util.MapEntry mapEntry = (java.util.MapEntry)entryIterator.next();
				properties.setProperty((string)mapEntry.getKey(), (string)mapEntry.getValue());
			}
			lookupService.getObjectIds(new dramevel.ip.bi.bics.persistence.external.objectservice.ILookupRecord[]
			{
				record
			});
			return record.getObjectId();
		}

		// The default has no search: it returns null and reports both kinds of search as
		// unsupported.
		public virtual IOsConsumerSearchResult search(dramevel.ip.bi.bics.objectservices.search.IOsSearchCriteria criteria)
		{
			return null;
		}

		public virtual bool isAdvancedSearchSupported(dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf leafType)
		{
			return false;
		}

		public virtual bool isSimpleSearchSupported(dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf leafType)
		{
			return false;
		}
	}

}
