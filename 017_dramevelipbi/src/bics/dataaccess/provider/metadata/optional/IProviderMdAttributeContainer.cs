/*
 * An object holding attribute metadata. getMdAttributes lists it, and the Java signature types the
 * entries as IProviderMdAttribute or its subtypes.
 */
using java.util;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;



namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional
{
	[Implements(new string[] {"dramevel.ip.bi.base.application.base.IObject"})]
	public interface IProviderMdAttributeContainer : dramevel.ip.bi.@base.application.@base.IObject
	{
        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderMdAttribute;>;")]
		List getMdAttributes();
	}
}
