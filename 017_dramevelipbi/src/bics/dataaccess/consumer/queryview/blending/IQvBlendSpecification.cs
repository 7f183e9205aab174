/*
 * Holds a blend made of one primary query view and a modifiable list of mappings. createMapping
 * produces a mapping for a secondary query view and a mapping type. isValid reports whether the
 * whole setup is usable.
 */
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending
{
	public interface IQvBlendSpecification
	{
		void setPrimaryBlendingSource(IQueryView iqv);

		IQueryView getPrimaryBlendingSource();

		IQvMapping createMapping(IQueryView iqv, QvMappingType qmt);

		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/blending/IQvMapping;>;")]
		dramevel.ip.bi.@base.application.@base.IModifiableList getMappings();

		bool isValid();
	}
}
