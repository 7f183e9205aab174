/*
 * Points to an IMdParameter and adds mandatory, visibility, delivery version and delivery checks.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.metadata
{
	public interface IMdParameterReference
	{

		bool isDelivered(int i);
		IMdParameter getParameter();
		bool isMandatory();
		bool isVisible();
		int getDeliveryVersion();
	}
}
