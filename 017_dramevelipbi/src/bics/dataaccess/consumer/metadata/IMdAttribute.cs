using IKVM.Attributes;
using java;

using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata
{
	/// <summary>
	/// Read-only meta data representation of an attribute provider.
	/// <p>
	/// An attribute provider is an info object that provides attributes itself,
	/// or is the source of attributes, which get copied by reference, like attributes of characteristics inside
	/// a characteristic group.
	/// </p>
	/// </summary>
	public interface IMdAttribute : dramevel.ip.bi.@base.application.@base.IObject, IMdAttributeContainer, IMdInfoObject, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation
	{
		/// <summary>
		/// Checks if the attribute is a multi value attribute like SAP_ATRIB_MV_EXT_30
		/// </summary>
		/// <returns> true, if this is a multi value attribute, false otherwise </returns>
		bool isMultiValueAttribute();
		/// <summary>
		/// Checks if the attribute is a segment attribute i.e. a attribute with segment MD. Only samples it not a segment MD attribute not the segment MD attributes themself.
		///  It queries the DDIC directly and doesn't rely on the vendor extension DATASET_DEFER_NEXT_MD. That way it works not only inside QV context, but also in QD context.
		/// </summary>
		/// <returns> true, if this is a segment MD attribute, false otherwise </returns>
		bool isSegmentMdAttribute();
		/// <summary>
		/// The Signature attribute keeps the generic element type, IMdCharacteristic, which the
		/// non-generic IUnmodifiableList return type loses. Any change to the element type must be
		/// made in both places.
		/// </summary>
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/IMdCharacteristic;>;")]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSegmentMdCharacteristics();
		/// <summary>
		/// Redeclared with new, so a call through an IMdAttribute reference binds to this member
		/// rather than to any inherited member of the same name.
		/// </summary>
		new IMdAttributeContainer getMdAttributeContainer();
	}
}
