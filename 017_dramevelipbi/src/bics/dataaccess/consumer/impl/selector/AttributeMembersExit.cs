/*
 * Exposes a members exit that belongs to an attribute, reusing everything inherited from
 * MembersExit and adding access to the attribute and, through it, to the attribute's selector.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using ikvm.@internal;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember" })]
	public class AttributeMembersExit : MembersExit, IAttributeMember, IContext
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(47)]
		public virtual IAttribute getAttribute()
		{
			// The constructor accepts an IAttributeBase, so this cast throws InvalidCastException
			// if the stored info object does not also implement IAttribute.
			return (IAttribute)getInfoObject();
		}

		[LineNumberTable(new byte[]
		{
			159,
			165,
			104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AttributeMembersExit(IAttributeBase attribute, IProviderMembersExit providerMembersExit) : base(attribute, providerMembersExit)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(31)]
		public virtual ISelector getSelector()
		{
			// Goes through getAttribute, so it fails the same way when that cast fails.
			return this.getAttribute().getSelector();
		}

		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;)Ljava/util/List<Ljava/lang/String;>;")]
		public virtual java.util.List getValues(Presentation presentation)
		{
			return null;
		}
	}
}
