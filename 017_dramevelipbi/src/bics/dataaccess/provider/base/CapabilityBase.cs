/*
 * A capability constant whose constructor only passes its string to Constant.
 */
using dramevel.ip.bi.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.provider.@base
{
	public class CapabilityBase : Constant
	{
		protected internal CapabilityBase(string constant) : base((constant))
		{
		}
	}
}
