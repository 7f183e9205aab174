/*
 * A range selection component with low and high bounds, a Selection.RangeSign and a
 * Selection.RangeOperator. Each has its own getter and setter. The bounds are info object members,
 * such as literal or variable members.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using IKVM.Attributes;



namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.selection
{
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent"})]
	public interface IProviderDtRange : IProviderDtComponent
	{
		IProviderDtInfoObjectMember getLow();

		IProviderDtInfoObjectMember getHigh();

		void setLow(IProviderDtInfoObjectMember ipdiom);

		void setHigh(IProviderDtInfoObjectMember ipdiom);

		Selection.RangeSign getSign();

		void setSign(Selection.RangeSign srs);

		Selection.RangeOperator getOperator();

		void setOperator(Selection.RangeOperator sro);
	}

}
