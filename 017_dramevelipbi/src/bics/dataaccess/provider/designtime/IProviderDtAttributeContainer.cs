/*
 * Exposes a design-time object's attributes in three views: all attributes, runtime attributes for
 * one presentation type, and the attributes used for member access.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
	public interface IProviderDtAttributeContainer
	{
        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtAttribute;>;")]
		List getAttributes();

        /// <summary>
        /// Filters runtime attributes by PresentationType. The Java signature types the result as a
        /// list of IProviderDtAttribute or its subtypes.
        /// </summary>
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/PresentationType;)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtAttribute;>;")]
		List getRuntimeAttributesForType(PresentationType pt);

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtAttribute;>;")]
		List getMemberAccessAttributes();
	}
}
