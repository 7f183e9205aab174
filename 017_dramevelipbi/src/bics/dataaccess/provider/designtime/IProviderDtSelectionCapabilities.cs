/*
 * A capability describing which literal presentations a selection may use. Both characteristics
 * and member accessors return this capability.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.base.IProviderCapability"})]
	public interface IProviderDtSelectionCapabilities : IProviderCapability
	{
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		List getSupportedLiteralPresentations();
	}

}
