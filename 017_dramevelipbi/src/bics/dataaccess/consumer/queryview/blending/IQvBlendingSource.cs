/*
 * Represents one query view taking part in a blend. It exposes its mapping type, its
 * characteristics in blended form and the info provider behind it. It also serves as a
 * characteristic and structure container.
 */
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending
{
	[Implements(new string[] { "dramevel.ip.bi.base.application.base.IObject", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicContainer" })]
	public interface IQvBlendingSource : dramevel.ip.bi.@base.application.@base.IObject, IQvCharacteristicContainer, IStructureContainer
	{
		QvMappingType getMappingType();

		// Elements are IBlendedQvCharacteristic or a subtype, as the Signature attribute shows.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/blending/IBlendedQvCharacteristic;>;")]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getCharacteristicsExt();

		IMdInfoProvider getInfoProvider();
	}
}
