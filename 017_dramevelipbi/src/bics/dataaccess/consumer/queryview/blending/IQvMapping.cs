/*
 * Links a secondary query view into a blend under a mapping type. It keeps a modifiable list of
 * characteristic pairs, and createCharacteristicMapping builds a pair from two characteristics.
 */
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending
{
	public interface IQvMapping
	{
		IQueryView getSecondaryQueryView();

		QvMappingType getType();

		IQvCharacteristicMapping createCharacteristicMapping(IQvCharacteristic iqc1, IQvCharacteristic iqc2);

		/// <summary>
		/// Modifiable list whose elements are IQvCharacteristicMapping.
		/// </summary>
		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/blending/IQvCharacteristicMapping;>;")]
		dramevel.ip.bi.@base.application.@base.IModifiableList getCharacteristicMappings();
	}
}
