/*
 * Provides the shared state and behaviour of design-time hierarchies that belong to a
 * characteristic and read their properties from an RFC metadata structure. It keeps an active
 * flag, the owning characteristic, and two sortings, a design one and a runtime one. Each sorting
 * is created lazily as a default hierarchy sorting the first time it is read. Subclasses state
 * whether they are fixed or variable through the three abstract methods. Interface calls for
 * sorting and hierarchy access pass first through the odd-named public forwarders and then to the
 * virtual getters, so either level can be overridden.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchyBase", "dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSortingSupport" })]
	public abstract partial class ProviderDtHierarchyBase : global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtObject, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchyBase, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSortingSupport
	{
		// False until setActive is called; nothing else in this class changes it.
		internal bool active;

		// Backing field of the characteristic property. It is set by the constructor and read
		// through getCharacteristic.
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtCharacteristic cvz;

		// Null until setRuntimeSorting or the first getRuntimeSorting call fills it, independently
		// of sorting.
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtSorting runtimeSorting;

		// Has no setter in this class. The first getSorting call fills it with a default hierarchy
		// sorting, and later calls reuse it.
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtSorting sorting;

		public virtual void setActive(bool active)
		{
			this.active = active;
		}

		public abstract bool isVariableHierarchy();

		public abstract global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchy getFixHierarchy();

		public abstract global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtVariableHierarchy getVariableHierarchy();

		// The parameter named sorting only replaces runtimeSorting. Passing null makes the next
		// getRuntimeSorting build a new default.
		public virtual void setRuntimeSorting(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtSorting sorting)
		{
			this.runtimeSorting = sorting;
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtCharacteristic getCharacteristic()
		{
			return this.characteristic;
		}

		// Wraps cvz. The setter is internal, so only code in this assembly can replace the
		// characteristic after construction.
		protected internal global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtCharacteristic characteristic
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				return this.cvz;
			}
			internal set
			{
				this.cvz = value;
			}
		}

		// Builds a fresh sorting structure through the metadata's RFC proxy on every call, sets
		// both TYPE and DIRECTION to "H", and binds the result to this hierarchy's characteristic.
		// Because each call creates a new object, sorting and runtimeSorting do not share an
		// instance unless one is explicitly set from the other.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 48, 118, 112, 112 })]
		private global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtSorting createDefaultHierarchySorting()
		{
			global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure sortingStructure = this.metaData.getRfcProxy().createStructure("BICS_PROV_STATE_SORTING");
			sortingStructure.set("TYPE", "H");
			sortingStructure.set("DIRECTION", "H");
			// The static call on ProviderDtSorting is made before the new sorting is constructed;
			// keep that order.
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtSorting.eww();
			return new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtSorting(this.characteristic, sortingStructure);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 32, 107, 140 })]
		public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtSorting getSorting()
		{
			// Lazy creation: the first call builds the default and caches it, so repeated calls
			// return the same object.
			if (this.sorting == null)
			{
				this.sorting = this.createDefaultHierarchySorting();
			}
			return this.sorting;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 40, 107, 140 })]
		public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtSorting getRuntimeSorting()
		{
			// Same lazy pattern as getSorting but on its own field, so the runtime default is a
			// separate object from the design default.
			if (this.runtimeSorting == null)
			{
				this.runtimeSorting = this.createDefaultHierarchySorting();
			}
			return this.runtimeSorting;
		}

		// metaData is handed to the base constructor. The metaData used by getVersion and
		// createDefaultHierarchySorting is inherited from that base.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 174, 105, 103 })]
		protected internal ProviderDtHierarchyBase(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtCharacteristic characteristic, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData)
			: base(metaData)
		{
			this.cvz = characteristic;
		}

		public virtual bool isActive()
		{
			return this.active;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 2, 113 })]
		public virtual string getVersion()
		{
			// Reads the raw VERSION field. ProviderDtVariableHierarchy overrides this to throw
			// when the version is given by a variable.
			string version = this.metaData.getString("VERSION");
			return version;
		}

		// Public forwarder carrying the interface return type IProviderDtSorting. The explicit
		// IProviderDtSortingSupport.getSorting below calls it, so overriding either this or
		// getSorting changes what interface callers get.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSigAttribute("getSorting", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSorting;")]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
		[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)4161)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSorting __nd7cc74df291cfb419ce1a4ca()
		{
			return this.getSorting();
		}

		// Forwarder for getFixHierarchy with the interface return type. The explicit
		// IProviderDtHierarchyBase.getFixHierarchy routes through it.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSigAttribute("getFixHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchy;")]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
		[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)4161)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchy __n2e5316021545a137a3484d17()
		{
			return this.getFixHierarchy();
		}

		// Forwarder for getVariableHierarchy with the interface return type, used by the explicit
		// implementation below.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSigAttribute("getVariableHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtVariableHierarchy;")]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
		[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)4161)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtVariableHierarchy __nae267f90cb37127dba11d3ad()
		{
			return this.getVariableHierarchy();
		}

		// Forwarder for getRuntimeSorting with the interface return type, used by the explicit
		// implementation below.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSigAttribute("getRuntimeSorting", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSorting;")]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
		[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)4161)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSorting __n3cdaba231a12853af5d89bf3()
		{
			return this.getRuntimeSorting();
		}

		// Explicit interface implementations: each goes through the matching forwarder above
		// rather than straight to the virtual getter.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtVariableHierarchy global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchyBase.getVariableHierarchy()
		{
			return this.__nae267f90cb37127dba11d3ad();
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchy global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchyBase.getFixHierarchy()
		{
			return this.__n2e5316021545a137a3484d17();
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSorting global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSortingSupport.getSorting()
		{
			return this.__nd7cc74df291cfb419ce1a4ca();
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSorting global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSortingSupport.getRuntimeSorting()
		{
			return this.__n3cdaba231a12853af5d89bf3();
		}
	}
}
