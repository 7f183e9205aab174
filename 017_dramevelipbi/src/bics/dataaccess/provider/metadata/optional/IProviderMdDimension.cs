/*
 * Describes a dimension as an IObject whose only own member returns the characteristics grouped
 * under it.
 */
using dramevel.ip.bi.bics.dataaccess.provider.metadata;

namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional
{
	public interface IProviderMdDimension : dramevel.ip.bi.@base.application.@base.IObject
	{
		/// <summary>
		/// The Signature attribute records that the unmodifiable list holds
		/// IProviderMdCharacteristic or a subtype, so elements come back as object and need a cast.
		/// </summary>
		[IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/IProviderMdCharacteristic;>;")]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMdCharacteristics();
	}
}
