/*
 * A cube dimension that groups characteristics. getCharacteristics lists them, and
 * IProviderDtCharacteristic.getDimension leads back to the dimension.
 */
using java.util;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;



namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.cube
{
	[Implements(new string[] {"dramevel.ip.bi.base.application.base.IObject"})]
	public interface IProviderDtDimension : dramevel.ip.bi.@base.application.@base.IObject
	{
        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristic;>;")]
		List getCharacteristics();
	}

}
