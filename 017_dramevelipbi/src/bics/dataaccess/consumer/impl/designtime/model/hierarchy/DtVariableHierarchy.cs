/*
 * Wraps a provider variable hierarchy, held by the base class, and answers as a variable
 * hierarchy: getFixHierarchy gives null, getVariableHierarchy gives this instance and
 * isVariableHierarchy is true. The name, version and due-date checks forward to the provider
 * object. getVersionVariable maps the provider's version variable to the variable of the same name
 * in the owning characteristic's query. The explicit IDtHierarchyBase methods call
 * __n2e5316021545a137a3484d17 and __nae267f90cb37127dba11d3ad, which call the public getters, so
 * every path yields the same result.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;
using ikvm.@internal;
using ikvm.runtime;
using IKVM.Attributes;
using IKVM.Runtime;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.hierarchy
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtVariableHierarchy"
	})]
	[Signature("Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/hierarchy/DtHierarchyBase<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtVariableHierarchy;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/hierarchy/IDtVariableHierarchy;")]
	public class DtVariableHierarchy : DtHierarchyBase, IDtVariableHierarchy, IDtHierarchyBase, IObject
	{
		[LineNumberTable(new byte[] { 159, 166, 105, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		
		public DtVariableHierarchy(DtCharacteristic characteristic, IProviderDtVariableHierarchy providerHierarchy) : base(providerHierarchy)
		{
			// Kept only to reach its query's variables in getVersionVariable.
			this.characteristic = characteristic;
		}

		public override DtHierarchy getFixHierarchy()
		{
			// Null marks that no fixed hierarchy stands behind this object.
			return null;
		}

		public override DtVariableHierarchy getVariableHierarchy()
		{
			return this;
		}

		public override bool isVariableHierarchy()
		{
			return true;
		}

		[LineNumberTable(45)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isNameVariable()
		{
			// providerObject comes from the base class and is cast back to
			// IProviderDtVariableHierarchy, the type passed to the constructor.
			return ((IProviderDtVariableHierarchy)(object)providerObject).isNameVariable();
		}

		[LineNumberTable(50)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isVersionVariable()
		{
			return ((IProviderDtVariableHierarchy)(object)providerObject).isVersionVariable();
		}

		[LineNumberTable(new byte[] { 5, 113, 102, 130 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDtCharacteristicMemberVariable getVersionVariable()
		{
			IProviderDtCharacteristicMemberVariable versionVariable = ((IProviderDtVariableHierarchy)(object)providerObject).getVersionVariable();
			// No version variable on the provider side means null here, and the query is not
			// consulted.
			if (versionVariable == null)
			{
				return null;
			}
			// Looks the variable up by its provider-side name in the query's variables; the cast
			// expects a characteristic member variable there.
			return (IDtCharacteristicMemberVariable)characteristic.getQuery().getVariables().get(versionVariable.getName());
		}

		[LineNumberTable(64)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isDueDateVariable()
		{
			return ((IProviderDtVariableHierarchy)(object)providerObject).isDueDateVariable();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getFixHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtHierarchy;")]
		public override IDtHierarchy __n2e5316021545a137a3484d17()
		{
			return getFixHierarchy();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		[NameSig("getVariableHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtVariableHierarchy;")]
		public override IDtVariableHierarchy __nae267f90cb37127dba11d3ad()
		{
			return getVariableHierarchy();
		}

		[HideFromJava]
		IDtVariableHierarchy IDtHierarchyBase.getVariableHierarchy()
		{
			// Goes through __nae267f90cb37127dba11d3ad, which returns getVariableHierarchy(), that
			// is this instance.
			return __nae267f90cb37127dba11d3ad();
		}

		[HideFromJava]
		IDtHierarchy IDtHierarchyBase.getFixHierarchy()
		{
			// Goes through __n2e5316021545a137a3484d17, which returns getFixHierarchy(), that is
			// null.
			return __n2e5316021545a137a3484d17();
		}

		
		// Set once by the constructor and not changed afterwards.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private DtCharacteristic characteristic;
	}
}
