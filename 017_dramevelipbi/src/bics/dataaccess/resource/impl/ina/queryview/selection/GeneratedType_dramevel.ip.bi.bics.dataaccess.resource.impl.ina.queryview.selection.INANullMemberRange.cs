/*
 * Range used for INA selections whose single-member component matches only the null member.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Diagnostics;
	using global::dramevel.ip.bi.bics.dataaccess.@base.constants;
	using global::dramevel.ip.bi.bics.dataaccess.provider.selector;

	public class INANullMemberRange : dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange
	{
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 152, 108 })]
		public INANullMemberRange(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAInfoObject infoObject) : 
				base(infoObject, dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER)
		{
		}
		
		
		/// <summary>
		/// Every member is reported as a null member, whatever member or ignoreLiterals is passed.
		/// </summary>
		public override bool isNullMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member, bool ignoreLiterals) 
		{
			return true;
		}
	}
}
