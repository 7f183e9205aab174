using System;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata
{
	/// <summary>
	/// Read-only meta data representation of a dimension. This is currently used to "collect" multi target
	/// hierarchies. Multi target hierarchies are hierarchies which connect multiple characteristics, which
	/// in SAP ERP are called Master Data Objects (MDOs) with a hierarchy ("MD Containing Characteristic" =&gt; Hierarchy Source Object).
	/// <p>
	/// On top of the "MD Containing Characteristic" sits the dimension. The hierarchy does not care about the dimension,
	/// so the leaves have to be shared across the characteristics in the dimension (for ABAP follow the links from the characteristic to root).
	/// </p>
	/// </summary>
	public interface IMdDimension : dramevel.ip.bi.@base.application.@base.IObject
	{
		/// <summary>
		/// Gets the characteristics that are part of this dimension and thereby shareing leaves across hierarchies.
		/// </summary>
		/// <returns> the unmodifable list of characteristics objects, never null </returns>
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/IMdCharacteristic;>;")]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMdCharacteristics();
	}
}
