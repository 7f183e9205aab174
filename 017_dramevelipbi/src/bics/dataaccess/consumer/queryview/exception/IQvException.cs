/*
 * Describes an exception definition on a query view. It covers an on/off switch, display text,
 * whether evaluation happens after calculations and after scaling, the axis for alert levels and
 * whether data cells receive them, and the characteristic contexts, structure contexts and
 * thresholds it applies. Thresholds and characteristic contexts are exposed as modifiable lists
 * and have their own factory methods.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception
{
	/// <summary>
	/// Besides its own members, an exception is an event source and a custom parameter container,
	/// so it can be passed wherever those contracts are expected.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.base.application.base.IObject", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext", "dramevel.ip.bi.base.event.IEventSource", "dramevel.ip.bi.bics.dataaccess.base.ICustomParameterContainer" })]
	public interface IQvException : global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, global::dramevel.ip.bi.@base.@event.IEventSource, global::dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer
	{
		bool isActive();

		void setActive(bool b);

		bool isChangeable();

		void setText(string s);

		// The value is read back through isEvaluatedAfterCalculations, whose name differs from
		// this setter's.
		void setEvaluationAfterCalculations(bool b);

		void setAxisToApplyAlertLevels(global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AxisToApplyAlertLevels qeataal);

		void setDefaultCharacteristicContextOperator(global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.CharacteristicContextOperator qecco);

		void setApplyAlertLevelToDataCells(bool b);

		// Takes the query-view characteristic that the new context refers to and returns the
		// element type held in getCharacteristicContext.
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvCharacteristicContext createCharacteristicContext(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic iqc);

		// The Signature attribute fixes the element type as IQvCharacteristicContext. The raw
		// IModifiableList return type does not carry it, so callers cast each element.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/exception/IQvCharacteristicContext;>;")]
		global::dramevel.ip.bi.@base.application.@base.IModifiableList getCharacteristicContext();

		// Elements are IQvThreshold, which is Comparable to other thresholds, so the list's
		// contents can be sorted by their own ordering.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/exception/IQvThreshold;>;")]
		global::dramevel.ip.bi.@base.application.@base.IModifiableList getThresholds();

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold createThreshold();

		// Structure contexts are looked up per structure, while characteristic contexts are listed
		// and created. No list of structure contexts is exposed here.
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvStructureContext getStructureContext(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure iqs);

		global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.CharacteristicContextOperator getDefaultCharacteristicContextOperator();

		bool isEvaluatedAfterCalculations();

		bool isEvaluatedAfterScaling();

		void setEvaluatedAfterScaling(bool b);

		bool supportsEvaluationBeforeCalculation();

		global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AxisToApplyAlertLevels getAxisToApplyAlertLevels();

		bool applyAlertLevelToDataCells();

		void setFromQueryDesign();

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell getUniqueValueTypeDataCellContext();
	}
}
