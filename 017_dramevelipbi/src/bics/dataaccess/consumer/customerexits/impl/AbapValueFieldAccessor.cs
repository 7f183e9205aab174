/*
 * Reads typed values from a structure through four field accessors that the constructor resolves
 * once by field name. Each getter then applies its stored accessor to whatever structure it is
 * given. The structure is passed on every call and is not kept, so one instance can read many
 * structures, each expected to carry the fields resolved at construction.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.service.rfcproxy;

namespace dramevel.ip.bi.bics.dataaccess.consumer.customerexits.impl
{
	public class AbapValueFieldAccessor : java.lang.Object
	{
		[LineNumberTable(new byte[] { 159, 167, 104, 113, 113, 113, 113 }), MethodImpl(MethodImplOptions.NoInlining)]
		public AbapValueFieldAccessor(IRfcStructure structure)
		{
			memberId = structure.createFieldAccessor("MEMBER_ID");
			presentation = structure.createFieldAccessor("PRESENTATION");
			// The CONCATENATE_VALUE field is held in frs and read back as a boolean by
			// concatenate.
			frs = structure.createFieldAccessor("CONCATENATE_VALUE");
			value = structure.createFieldAccessor("VALUE");
		}

		/// <summary>
		/// Each getter reads exactly one field through the accessor made in the constructor.
		/// </summary>
		[LineNumberTable(39)]
		public virtual string getValue(IRfcStructure structure)
		{
			return structure.getString(value);
		}

		[LineNumberTable(49)]
		public virtual int getMemberId(IRfcStructure structure)
		{
			return structure.getInt(memberId);
		}

		[LineNumberTable(59)]
		public virtual int getPresentationId(IRfcStructure structure)
		{
			return structure.getInt(presentation);
		}

		[LineNumberTable(69)]
		public virtual bool concatenate(IRfcStructure structure)
		{
			return structure.getBoolean(frs);
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IRfcFieldAccessor memberId;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IRfcFieldAccessor presentation;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IRfcFieldAccessor frs;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IRfcFieldAccessor value;
	}
}
