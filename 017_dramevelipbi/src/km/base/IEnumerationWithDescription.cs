/*
 * Gives an enumeration value a description resolved with the given ILocalization.
 */
using IKVM.Attributes;

using dramevel.ip.bi.@base.service.localization;

namespace dramevel.ip.bi.km.@base
{
	public interface IEnumerationWithDescription
	{
		string getDescription(ILocalization il);
	}
}
