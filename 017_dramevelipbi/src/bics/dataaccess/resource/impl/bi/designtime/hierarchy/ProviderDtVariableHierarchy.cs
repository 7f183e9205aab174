/*
 * Models a hierarchy whose name, version and due date may each be supplied by a variable. It
 * decides this from the HIENMFLAG, VERSIONFLAG and DATETOFLAG metadata integers, where a value
 * above 1 means variable. getName and getVersion throw UnsupportedOperationException when their
 * part is variable. getVersionVariable throws in the opposite case, and otherwise resolves the
 * variable named by VERSION through the characteristic's query. The class always reports itself as
 * variable: getVariableHierarchy returns this and getFixHierarchy returns null.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy
{
	/// <summary>
	/// Adds no fields; all of its answers come from the inherited metaData and characteristic.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtVariableHierarchy" })]
	public class ProviderDtVariableHierarchy : global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchyBase, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtVariableHierarchy, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchyBase, global::dramevel.ip.bi.@base.application.@base.IObject
	{
		// Passes both arguments through unchanged. The characteristic later provides the query
		// that getVersionVariable searches.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 163, 104 })]
		public ProviderDtVariableHierarchy(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtCharacteristic characteristic, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData)
			: base(characteristic, metaData)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)34)]
		public virtual bool isNameVariable()
		{
			// Example: a flag of 0 or 1 gives false and 2 gives true. The version and due date
			// checks below use the same threshold.
			if (this.metaData.getInt("HIENMFLAG") > 1)
			{
				return true;
			}
			return false;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)54)]
		public virtual bool isVersionVariable()
		{
			// getVersion and getVersionVariable both branch on this check, so exactly one of them
			// can succeed for a given metadata structure.
			if (this.metaData.getInt("VERSIONFLAG") > 1)
			{
				return true;
			}
			return false;
		}

		// Valid only when isVersionVariable is true; otherwise it throws, which mirrors
		// getVersion.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 17, 107, 139, 113 })]
		public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable.ProviderDtCharacteristicMemberVariable getVersionVariable()
		{
			if (!this.isVersionVariable())
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
			}
			// The same VERSION field that getVersion returns as a plain version is used here as
			// the key for the query's variable lookup.
			string version = this.metaData.getString("VERSION");
			// The result is cast to ProviderDtCharacteristicMemberVariable, so a variable of
			// another type makes this throw InvalidCastException.
			return (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable.ProviderDtCharacteristicMemberVariable)(object)this.characteristic.getQuery().getVariable(version);
		}

		// A variable hierarchy has no fixed counterpart, so callers of getFixHierarchy must handle
		// null.
		public override global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchy getFixHierarchy()
		{
			return null;
		}

		public override global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtVariableHierarchy getVariableHierarchy()
		{
			return this;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 168, 107, 139 })]
		public override string getName()
		{
			// Throws rather than returning HIENM when the name comes from a variable, so test
			// isNameVariable first.
			if (this.isNameVariable())
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
			}
			return this.metaData.getString("HIENM");
		}

		public override bool isVariableHierarchy()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 9, 107, 139 })]
		public override string getVersion()
		{
			// Only a fixed version is returned, through the base getVersion. A variable version
			// must be read through getVersionVariable.
			if (this.isVersionVariable())
			{
				throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
			}
			return base.getVersion();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)76)]
		public virtual bool isDueDateVariable()
		{
			// Same threshold as the other flags. No getter in this class depends on it.
			if (this.metaData.getInt("DATETOFLAG") > 1)
			{
				return true;
			}
			return false;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 31, 107, 134 })]
		public override string ToString()
		{
			// Returns a fixed label when the name is variable; otherwise the base class text is
			// used.
			if (this.isNameVariable())
			{
				return "Variable Hierarchy";
			}
			return base.ToString();
		}

		// Forwarder with the interface return type. The explicit
		// IProviderDtVariableHierarchy.getVersionVariable below routes through it.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSigAttribute("getVersionVariable", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtCharacteristicMemberVariable;")]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
		[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)4161)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtCharacteristicMemberVariable __nc60f6a05ab6fb4b503f91261()
		{
			return this.getVersionVariable();
		}

		// Like the inherited forwarder, this calls getFixHierarchy, so interface callers get null.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSigAttribute("getFixHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchy;")]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
		[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)4161)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchy __n2e5316021545a137a3484d17()
		{
			return this.getFixHierarchy();
		}

		// Interface callers reach getVariableHierarchy here and receive this object.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSigAttribute("getVariableHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtVariableHierarchy;")]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
		[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)4161)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtVariableHierarchy __nae267f90cb37127dba11d3ad()
		{
			return this.getVariableHierarchy();
		}

		// Explicit interface implementations that route through the forwarders above.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtCharacteristicMemberVariable global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtVariableHierarchy.getVersionVariable()
		{
			return this.__nc60f6a05ab6fb4b503f91261();
		}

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
	}
}
