/*
 * Acts as a flat, single-level hierarchy with no nodes. It reports itself as its only level,
 * returns empty lists for nodes and capabilities, a fixed name, no dates and inactive, and it
 * ignores every setter. Its one working part is getNodeType, which resolves a characteristic name
 * into a node type through a selector service created from baseService. The result is cached in
 * nodeTypesMap and nodeTypes, so a repeated name reuses the first result.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy
{
	using dramevel.ip.bi.@base.application;
	using dramevel.ip.bi.@base.application.@base;
	using dramevel.ip.bi.@base.application.service;
	using dramevel.ip.bi.@base.service.session;
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.bics.dataaccess.provider.@base;
	using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
	using dramevel.ip.bi.bics.dataaccess.provider.selector;
	using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
	using dramevel.ip.bi.util;
	using IKVM.Attributes;
	using System.Runtime.CompilerServices;
	using java.lang;
	using java.util;
	using ikvm.runtime;

	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.IProviderHierarchyInternal",
		"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel"
	})]
	public class ProviderFixSelectionHierarchy : Object, IProviderHierarchyInternal, IProviderHierarchy, IProviderMdHierarchy, IObject, IProviderCapability, IProviderLevel
	{
		// Holds node types in the order they were first requested; these are the same objects as
		// in nodeTypesMap.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private List nodeTypes;

		// Keyed by the requested name, this cache makes getNodeType resolve each name only once,
		// including names that fell back to a virtual node type.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Map nodeTypesMap;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IService baseService;

		// Built lazily by getLevels.
		private List levels;

		[LineNumberTable(new byte[]
		{
			159,
			187,
			104,
			108,
			113,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderFixSelectionHierarchy(IService service)
		{
			this.nodeTypes = new ArrayList(8);
			this.nodeTypesMap = new HashMap(CollectionUtils.calculateHashMapSize(8));
			this.baseService = service;
		}

		[LineNumberTable(53)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ISessionAnchor getApplication()
		{
			return this.baseService.getSessionAnchor();
		}

		public virtual string getHierarchyName()
		{
			// Also serves as name, text and level text, so all three read "Undefined hierarchy".
			return "Undefined hierarchy";
		}

		public virtual bool isActive()
		{
			return false;
		}

		public virtual void setActive(bool active)
		{
		}

		public virtual Date getDueDate()
		{
			return null;
		}

		[LineNumberTable(86)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getRootNodes()
		{
			return Collections.EMPTY_LIST;
		}

		[LineNumberTable(94)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getNodes(int drillLevel)
		{
			return Collections.EMPTY_LIST;
		}

		public virtual IProviderLevel getMinimumLevel()
		{
			return this;
		}

		public virtual IProviderLevel getMaximumLevel()
		{
			return this;
		}

		// Level 0 is the hierarchy itself; any other number has no level.
		public virtual IProviderLevel getLevel(int number)
		{
			if (number == 0)
			{
				return this;
			}
			return null;
		}

		[LineNumberTable(new byte[]
		{
			79,
			107,
			108,
			141
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getLevels()
		{
			// Created on the first call and then reused, so every call returns the same
			// one-element list holding this object.
			if (this.levels == null)
			{
				this.levels = new ArrayList(1);
				this.levels.add(this);
			}
			return this.levels;
		}

		[LineNumberTable(new byte[]
		{
			92,
			114,
			102,
			226,
			70,
			127,
			1,
			104,
			133,
			118,
			112,
			155,
			109,
			112,
			150,
			189,
			102,
			104,
			165,
			99,
			109,
			101,
			110,
			114,
			133,
			227,
			59,
			233,
			73,
			103,
			109,
			103,
			142,
			104,
			133,
			233,
			70,
			109,
			110
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IProviderNodeType getNodeType(string name)
		{
			IProviderNodeType result = (IProviderNodeType)this.nodeTypesMap.get(name);
			if (result != null)
			{
				return result;
			}
			IProviderNodeType providerNodeType;
			// These two reserved names never reach a selector and map straight to a virtual node
			// type.
			if (String.instancehelper_equals("1HIER_REST", name) || String.instancehelper_equals("0HIER_NODE", name))
			{
				providerNodeType = new ProviderFixSelectionHierarchyVirtualNodeType(this, name);
			}
			else
			{
				// The description is scoped to the session anchor, and the requested name is added
				// to its characteristic names. It takes the system alias and due date from
				// baseService when that service offers them.
				IProviderSelectorServiceDescription providerSelectorServiceDescription = (IProviderSelectorServiceDescription)IProviderSelector.SERVICE_TYPE_SELECTOR.createServiceDescription(this.getApplication());
				if (this.baseService is ISystemService)
				{
					providerSelectorServiceDescription.setSystemAlias(((ISystemService)this.baseService).getSystemDescription().getSystemAlias());
				}
				providerSelectorServiceDescription.getCharacteristicNames().add(name);
				if (this.baseService is IProviderSelector)
				{
					providerSelectorServiceDescription.setDueDate(((IProviderSelector)this.baseService).getDueDate());
				}
				IProviderSelector providerSelector = (IProviderSelector)providerSelectorServiceDescription.createService(this.baseService.getApplication(), this.baseService);
				// No selector could be created, so the name falls back to a virtual node type.
				if (providerSelector == null)
				{
					providerNodeType = new ProviderFixSelectionHierarchyVirtualNodeType(this, name);
				}
				else
				{
					IProviderCharacteristic providerCharacteristic = null;
					// The variable is reset to null after each mismatch. After the loop it holds
					// either the first characteristic with exactly this name or null.
					Iterator iterator = providerSelector.getCharacteristics().iterator();
					while (iterator.hasNext())
					{
						providerCharacteristic = (IProviderCharacteristic)iterator.next();
						if (String.instancehelper_equals(name, providerCharacteristic.getName()))
						{
							break;
						}
						providerCharacteristic = null;
					}
					if (providerCharacteristic == null)
					{
						// When nothing matches, the selector is released before the fallback,
						// provided the service still has an application.
						IApplication application = this.baseService.getApplication();
						if (application != null)
						{
							application.releaseService(providerSelector, this.baseService);
						}
						providerNodeType = new ProviderFixSelectionHierarchyVirtualNodeType(this, name);
					}
					else
					{
						// A match is wrapped so that the characteristic serves as a node type
						// within this hierarchy.
						providerNodeType = new ProviderNodeTypeWrapper(providerCharacteristic, this);
					}
				}
			}
			// Every path, fallbacks included, ends here, so a name that failed once keeps its
			// virtual node type on later calls.
			this.nodeTypes.add(providerNodeType);
			this.nodeTypesMap.put(name, providerNodeType);
			return providerNodeType;
		}

		public virtual List getNodeTypes()
		{
			// Returns the cached list itself, not a copy.
			return this.nodeTypes;
		}

		public virtual int getInitialDrillLevel()
		{
			return 0;
		}

		public virtual void setInitialDrillLevel(int level)
		{
		}

		[LineNumberTable(229)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Alignment getNodeAlignment()
		{
			return Alignment.TOP;
		}

		public virtual void setNodeAlignment(Alignment alignment)
		{
		}

		public virtual string getVersion()
		{
			return null;
		}

		public virtual Date getValidFrom()
		{
			return null;
		}

		public virtual Date getValidTo()
		{
			return null;
		}

		public virtual int getDefaultDrillLevel()
		{
			return 0;
		}

		[LineNumberTable(285)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			return this.getHierarchyName();
		}

		public virtual bool hasAlternativeName()
		{
			return false;
		}

		public virtual string getAlternativeName()
		{
			return null;
		}

		[LineNumberTable(309)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getText()
		{
			return this.getHierarchyName();
		}

		public virtual bool supports(CapabilityBase capability)
		{
			return false;
		}

		[LineNumberTable(325)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getSupportedCapabilities()
		{
			return Collections.EMPTY_LIST;
		}

		public virtual int getLevelNumber()
		{
			return 0;
		}

		[LineNumberTable(341)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getLevelText()
		{
			return this.getHierarchyName();
		}

		[LineNumberTable(349)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getNodes()
		{
			return Collections.EMPTY_LIST;
		}

		public virtual IProviderNode getParent(IProviderCharacteristicMember member)
		{
			return null;
		}
	}
}
