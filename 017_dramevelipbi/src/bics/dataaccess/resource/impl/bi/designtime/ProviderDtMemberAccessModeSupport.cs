/*
 * Provides the member access modes a provider supports, read from an RFC metadata structure,
 * together with the mode currently in effect. The constructor turns the supported-modes table into
 * a list once. getDefaultMemberAccessMode matches a mode name from the same structure against that
 * list on every call. getMemberAccessMode prefers a mode set through setMemberAccessMode over that
 * default.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessModeSupport"})]
	public class ProviderDtMemberAccessModeSupport : java.lang.Object, IProviderMemberAccessModeSupport
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IRfcStructure metaData;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/selector/ProviderMemberAccessMode;>;")]
		private List memberAccessModes;

		private IMemberAccessMode memberAccessMode;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 172, 104, 103, 117, 113, 113, 102, 101, 63, 8, 168, 101, 139
		})]
		public ProviderDtMemberAccessModeSupport(IRfcStructure metaData)
		{
			ProviderDtMemberAccessModeSupport providerDtMemberAccessModeSupport = this;
			this.metaData = metaData;
			// Without the supported-modes field the list is an empty immutable list, so the
			// default lookup then always yields null.
			if (this.metaData.hasField("SUPPORTED_MEMBER_ACCESS_MODES"))
			{
				IRfcTable table = this.metaData.getTable("SUPPORTED_MEMBER_ACCESS_MODES");
				// Capacity is preset to the table's row count; each row becomes one mode built
				// from its READ_MODE and TEXT columns, in table order, until nextRow returns
				// false.
				memberAccessModes = new ArrayList(((java.util.List)table).size());
				table.beforeFirstRow();
				while (table.nextRow())
				{
					((java.util.List)memberAccessModes).add((object)new ProviderMemberAccessMode(((IRfcStructure)table).getString("READ_MODE"), ((IRfcStructure)table).getString("TEXT")));
				}
			}
			else
			{
				memberAccessModes = Collections.emptyList();
			}
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/selector/ProviderMemberAccessMode;>;")]
		public virtual List getMemberAccessModes()
		{
			return memberAccessModes;
		}

		// Reads MEMBER_ACCESS_MODE if the structure has it, otherwise DEFAULT_MEMBER_ACCESS_MODE,
		// then returns the first listed mode whose alternative name equals that string. With modes
		// A and B and a default of B it returns B, and with no match it returns null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			1, 98, 117, 113, 101, 145, 125, 113, 2, 232,
			69
		})]
		public virtual IMemberAccessMode getDefaultMemberAccessMode()
		{
			string defaultMode;
			if (((IRfcStructure)metaData).hasField("MEMBER_ACCESS_MODE"))
			{
				defaultMode = ((IRfcStructure)metaData).getString("MEMBER_ACCESS_MODE");
			}
			else
			{
				defaultMode = ((IRfcStructure)metaData).getString("DEFAULT_MEMBER_ACCESS_MODE");
			}
			global::java.util.Iterator iterator = ((java.util.List)memberAccessModes).iterator();
			while (iterator.hasNext())
			{
				ProviderMemberAccessMode providerMemberAccessMode = (ProviderMemberAccessMode)iterator.next();
				if (java.lang.String.instancehelper_equals(providerMemberAccessMode.getAlternativeName(), (object)defaultMode))
				{
					return providerMemberAccessMode;
				}
			}
			return null;
		}

		// An explicitly set mode wins; setting null brings back the default, which is recomputed
		// on each call.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 17, 107, 137 })]
		public virtual IMemberAccessMode getMemberAccessMode()
		{
			if ((memberAccessMode == null))
			{
				return getDefaultMemberAccessMode();
			}
			return memberAccessMode;
		}

		public virtual void setMemberAccessMode(IMemberAccessMode mode)
		{
			memberAccessMode = mode;
		}
	}
}
