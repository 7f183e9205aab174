/*
 * Describes one member of an attribute at design time, identified either through a characteristic
 * member or through a plain integer id. Each of the two constructors fills exactly one of
 * characteristicMember and sid. getId checks whether characteristicMember is null to decide which
 * id source applies. Equality is keyed on the name within one info object, and hashCode falls back
 * to the id only when there is no name.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttributeMember" })]
	[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)32)]
	public sealed partial class ProviderDtAttributeMember : global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtInfoObjectMember, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttributeMember, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember, global::dramevel.ip.bi.@base.application.@base.IObject
	{
		// Set only by the first constructor. A null here marks a member built from an id, which is
		// the case getId tests for.
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtCharacteristicMember characteristicMember;

		// Set only by the second constructor. It stays 0 for members built from a characteristic
		// member, and getId ignores it for them.
		internal int sid;

		internal global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtCharacteristicMember getCharacteristicMember()
		{
			return this.characteristicMember;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 155, 105, 103 })]
		internal ProviderDtAttributeMember(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtAttribute attribute, global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtCharacteristicMember characteristicMember)
			: base(attribute)
		{
			this.characteristicMember = characteristicMember;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 172, 107, 135 })]
		public override int getId()
		{
			// Example: a member built with sid 7 has no characteristic member and returns 7. A
			// member built from a characteristic member returns the id of the inherited infoObject
			// instead, whatever sid holds.
			if (this.characteristicMember == null)
			{
				return this.sid;
			}
			return base.infoObject.getId();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 160, 105, 103 })]
		internal ProviderDtAttributeMember(int sid, global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtAttribute attribute)
			: base(attribute)
		{
			this.sid = sid;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)24)]
		public override global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType()
		{
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 187, 118, 142 })]
		public override int hashCode()
		{
			// The name's hash is preferred because equals requires equal names, so equal members
			// hash alike; getId is used only when the name is null.
			if (this.getName() != null)
			{
				return this.getName().GetHashCode();
			}
			return this.getId();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 6, 113, 130, 103, 113, 130, 118, 130 })]
		public override bool equals(object obj)
		{
			// Any IProviderDtAttributeMember can match, not only this class. The info objects must
			// then be the very same instance, as the reference comparison below checks, and both
			// names must be non-null before they are compared.
			if (obj == null || !(obj is global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttributeMember))
			{
				return false;
			}
			global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttributeMember other = (global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttributeMember)obj;
			if ((object)other.getInfoObject() != (object)this.getInfoObject())
			{
				return false;
			}
			if (this.getName() == null || other.getName() == null)
			{
				return false;
			}
			// When obj is this object the string comparison is skipped; otherwise the names must
			// match by Java string equality.
			if (obj != (object)this && !global::java.lang.String.instancehelper_equals(this.getName(), (object)other.getName()))
			{
				return false;
			}
			return true;
		}
	}
}
