/*
 * Reads a member's name as a string and its id as an int from RFC structures. The constructor
 * resolves the "NAME" and "ID" field accessors once from the structure it is given. getName and
 * getId then reuse those stored accessors on whatever structure each call receives.
 */
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.customerexits.impl
{
	
    public class AbapMemberNameFieldAccessor : global::java.lang.Object
	{
		
		internal IRfcFieldAccessor name;
		
		internal IRfcFieldAccessor id;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 163, 104, 113, 113
		})]
		public AbapMemberNameFieldAccessor(IRfcStructure structure)
		{
			// Both accessors are created here and only read afterwards, so each later lookup skips
			// resolving the field by its name again.
			this.name = structure.createFieldAccessor("NAME");
			this.id = structure.createFieldAccessor("ID");
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(33)]
		public virtual string getName(IRfcStructure structure)
		{
			return structure.getString(this.name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(43)]
		public virtual int getId(IRfcStructure structure)
		{
			return structure.getInt(this.id);
		}
	}
}
