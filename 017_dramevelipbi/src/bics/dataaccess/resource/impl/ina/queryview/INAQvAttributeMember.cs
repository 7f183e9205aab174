/*
 * Characteristic member that acts as an attribute member. The constructor passes 0 as the base
 * class's fourth argument, and getValues returns an empty list for every presentation.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using java;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember" })]
	public class INAQvAttributeMember : INAQvCharacteristicMember, IObject, IProviderAttributeMember, IProviderInfoObjectMember, IProviderInfoObjectMemberBase
	{
		[LineNumberTable(new byte[] { 159, 154, 106 })]
		internal INAQvAttributeMember(INAQvCharacteristic parent, string name, string description)
			: base(parent, name, description, 0)
		{
		}

		// Collections.emptyList is immutable, so callers that try to add to the result get
		// UnsupportedOperationException.
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;)Ljava/util/List<Ljava/lang/String;>;")]
		[LineNumberTable(18)]
		public virtual List getValues(Presentation presentation)
		{
			return Collections.emptyList();
		}
	}
}
