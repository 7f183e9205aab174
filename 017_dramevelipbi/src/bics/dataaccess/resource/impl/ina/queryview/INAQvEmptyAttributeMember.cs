/*
 * Attribute member created with the name "##" and a null description, which reports EMPTY_KEY as
 * its key type. getValues only delegates, so it yields the inherited empty list.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
	public class INAQvEmptyAttributeMember : INAQvAttributeMember
	{
		[LineNumberTable(new byte[] { 159, 151, 109 })]
		protected internal INAQvEmptyAttributeMember(INAQvCharacteristic infoObject)
			: base(infoObject, "##", null)
		{
		}

		[LineNumberTable(14)]
		public override MemberKeyType getKeyType()
		{
			return MemberKeyType.EMPTY_KEY;
		}

		/// <summary>
		/// Passes straight to the base method, so the result is still the empty list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override List getValues(Presentation p)
		{
			return base.getValues(p);
		}
	}
}
